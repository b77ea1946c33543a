using System;
using System.Threading;
using System.Windows.Forms;
using quarania.solviza.common;

namespace quarania.solviza.devBase
{
    /// <summary>
    /// Refreshes the panel shown: a background thread reads the panel's parameter group
    /// (paramModelIndex) through its Snmp object every interval and hands the result to the
    /// panel's paraMReflash. A failed read goes to the panel's showException when it has one
    /// (productParamFillterExceptionShow). The target can be changed or cleared while the thread runs.
    /// </summary>
    public class productParamFillter
    {
        private readonly object targetLocker = new object();
        private CompntDevBase targetView;
        private WosBaseSnmp targetSnmp;
        private Thread viewThread;
        private volatile bool isRunning;
        private int interval = 5000;

        public void setTarget(CompntDevBase view, WosBaseSnmp snmp)
        {
            lock (targetLocker)
            {
                targetView = view;
                targetSnmp = snmp;
            }
        }

        public void clearTarget()
        {
            setTarget(null, null);
        }

        public void launchLastViewThread()
        {
            launchLastViewThread(interval);
        }

        public void launchLastViewThread(int ms)
        {
            interval = ms;
            if (viewThread != null && viewThread.IsAlive) return;
            isRunning = true;
            viewThread = new Thread(viewLoop);
            viewThread.IsBackground = true;
            viewThread.Start();
        }

        public void stopLastViewThread()
        {
            isRunning = false;
        }

        private void viewLoop()
        {
            while (isRunning)
            {
                CompntDevBase view;
                WosBaseSnmp snmp;
                lock (targetLocker)
                {
                    view = targetView;
                    snmp = targetSnmp;
                }
                if (view != null && snmp != null && view.IsHandleCreated && !snmp.isInParamSetting)
                {
                    try
                    {
                        int tabIndex = view.paramModelIndex();
                        view.paraMReflash((CDeviceParam)snmp.getPmWithTabIndex(tabIndex), tabIndex);
                    }
                    catch (Exception ex)
                    {
                        productParamFillterExceptionShow shower = view as productParamFillterExceptionShow;
                        if (shower != null && view.IsHandleCreated)
                            view.BeginInvoke((MethodInvoker)delegate { shower.showException(ex); });
                    }
                }
                Thread.Sleep(interval);
            }
        }
    }

    /// <summary>
    /// The same refresher under the name the 022 tool uses.
    /// </summary>
    public class ProductParamFillter : productParamFillter
    {
    }
}
