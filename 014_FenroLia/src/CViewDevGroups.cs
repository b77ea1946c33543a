/*
 * Hosts one tab page that shows the parameter view of a single network device at a time.
 * AddDeviceViewObject always empties the page first. For an online SNMP device it then picks a
 * view control by SOLVIZAType, adds it to the active tab page, and records the device's address,
 * the page title and CAppKernel.ViewCommPrpty.getCDevNode. Three WOS types take a separate path: a
 * static SNMP helper and a form are built and bound to the productParamFillter that the
 * constructor creates and starts. DelAllDeviceViewObject reverses this by releasing filter
 * targets, disposing the hosted controls and restoring the default title, while OnSizeChanged
 * keeps a CViewDevBase view centred.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Controls;
using VDevs.Model;
using quarania.solviza.common;
using quarania.solviza.BaseLog;
using quarania.solviza.devBase;

namespace FenroLia
{
    /// <summary>
    /// AddDeviceViewObject clears the active page before adding, so the page normally holds one
    /// view, and Controls[0] is the view that OnSizeChanged and DelAllDeviceViewObject act on.
    /// </summary>
    public class CViewDevGroups : TabbedGroups 
    {
        /// <summary>
        /// Empty while no device is shown; set when a view is added and reset by
        /// DelAllDeviceViewObject, so it stays empty for null, non-SNMP, offline or unmatched
        /// devices.
        /// </summary>
        public string CurrentDeviceNetAddress 
        {
            get { return _CurrentDeviceNetAddress; }
        }
        private string _CurrentDeviceNetAddress=string.Empty;

        /// <summary>
        /// Created and started in the constructor; the WOS cases point it at their form and SNMP
        /// helper with setTarget, and DelAllDeviceViewObject releases it with clearTarget.
        /// </summary>
        productParamFillter filter = null;

        // The kernel's names for this panel area (016 Ucenter).
        public CViewDevGroups(System.Windows.Forms.Control container)
            : this(container, default(VisualStyle))
        {
        }

        /// <summary>
        /// Returns the same value as CurrentDeviceNetAddress.
        /// </summary>
        public string getCurrentDevAddr
        {
            get { return CurrentDeviceNetAddress; }
        }

        /// <summary>
        /// The as cast turns any object that is not a CDeviceBase into null, which still clears the
        /// page and then returns.
        /// </summary>
        public void addView(object dev)
        {
            AddDeviceViewObject(dev as CDeviceBase);
        }

        /// <summary>
        /// Delegates to SetTabPageTitle, which writes the active tab page's title.
        /// </summary>
        public void SetTitle(string title)
        {
            SetTabPageTitle(title);
        }

        /// <summary>
        /// Order matters here: the control joins the container and the leaf receives its tab page
        /// before ActiveTabPage is read, and every other member relies on that page existing.
        /// </summary>
        public CViewDevGroups(System.Windows.Forms.Control container, VisualStyle vs)
            : base(vs)
        {
            container.Controls.Add(this);            
            this.SuspendLayout();
            // LayoutLock and AtLeastOneLeaf are set on the TabbedGroups base while layout is
            // suspended, before the only tab page is added.
            base.LayoutLock = true; ;
            base.AtLeastOneLeaf =true;

            this.Dock = DockStyle.Fill;

            // This page becomes ActiveTabPage, the single surface every later method reads and
            // writes; its title comes from ClsLanguageExmp.formGet and is restored to the same
            // text by DelAllDeviceViewObject.
            base.ActiveLeaf.TabPages.Add(new Crownwood.DotNetMagic.Controls.TabPage(ClsLanguageExmp.formGet("设备参数视图")));

            base.ActiveTabPage.AutoScroll = true;
            base.ActiveTabPage.BackColor = Color.Gray;
            
            this.ResumeLayout();

            // The filter's background thread starts at construction and runs whether or not a WOS
            // device is ever shown.
            filter = new productParamFillter();
            filter.launchLastViewThread();
        }

        /// <summary>
        /// Recentres the hosted view whenever the control is resized. Only a CViewDevBase in
        /// Controls[0] is moved; with no page, an empty page or a WOS form it returns early.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (base.ActiveTabPage == null)
            {
                return;
            }
            lock (this)
            {
                if (base.ActiveTabPage.Controls.Count <= 0)
                {
                    return;
                }
                CViewDevBase tmpDev = base.ActiveTabPage.Controls[0] as CViewDevBase;
                if (tmpDev == null)
                {
                    return;
                }
                int X, Y;
                // Example: page width 800 and view width 600 give X = (800 - 600) / 2 = 100; a
                // view 900 wide gives X = 0, so its left edge stays visible and the page's
                // AutoScroll covers the overflow.
                if (tmpDev.Width >= base.ActiveTabPage.Width)
                {
                    X = 0;
                }
                else
                {
                    X = (base.ActiveTabPage.Width - tmpDev.Width) / 2;
                }
                if (tmpDev.Height >= base.ActiveTabPage.Height)
                {
                    Y = 0;
                }
                else
                {
                    Y = (base.ActiveTabPage.Height - tmpDev.Height) / 2;
                }
                // Location is assigned only when it differs, so a resize that keeps the same
                // centre point leaves the control where it is.
                if ((tmpDev.Location.X != X) || (tmpDev.Location.Y != Y))
                {
                    tmpDev.Location = new Point(X,Y);
                }
            }
        }

        /// <summary>
        /// Cancelling suppresses the tab page's context menu entirely.
        /// </summary>
        public override void OnPageContextMenu(TGContextMenuEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// The close is cancelled, so the tab page itself survives; only its content is removed and
        /// its default title restored.
        /// </summary>
        public override void OnPageCloseRequested(TGCloseRequestEventArgs e)
        {
            e.Cancel = true;
            DelAllDeviceViewObject();
        }

        /// <summary>
        /// Replaces whatever is shown with a view for dev. The clear happens first, so a null,
        /// non-SNMP, offline or unmatched device leaves an empty page, an empty address and a null
        /// getCDevNode.
        /// </summary>
        public void AddDeviceViewObject(CDeviceBase dev)
        {
            DelAllDeviceViewObject();
            if (dev == null)
            {
                return;
            }
            //根据 网络类型 和 设备类型 添加相应的设备视图对象 
            if(dev.NetType!=NetTypes.SNMP)
            {
                return ;
            }
            CViewDevBase viewDev = null;
            bool isNewTypeDev=false;

            if (!dev.IsOnline)
            {
                return;
            }

            // The kernel's poll names the types as 017 OidToSOLVIZAType does: each case also takes
            // that name of its device.
            switch (dev.SOLVIZAType)
            {
                // Most cases pair two SOLVIZATypes members that build the same view class. Some
                // constructors also take the device ID, Program.logoVersion or a wr1004Type
                // variant, and every non-WOS case only assigns viewDev for the shared placement
                // block after the switch.
                case SOLVIZATypes.EDFA:
                    viewDev = new CViewEDFA(dev.DEVICEID, false, Program.logoVersion);
                    break;
                case SOLVIZATypes.POWERMETER:
                    viewDev = new CViewEDFA(dev.DEVICEID, false, Program.logoVersion);
                    break;
                case SOLVIZATypes.TRANS_DM:
                case SOLVIZATypes.Trans1310DM:
                    viewDev = new CViewTransDM(dev.DEVICEID, false);
                    break;
                case SOLVIZATypes.TRANS_SOLVIZA:
                case SOLVIZATypes.Trans1550DM:
                    viewDev = new CViewTransDM(dev.DEVICEID, false);
                    break;
                case SOLVIZATypes.TRANSUPSON:
                    viewDev = new CViewWos2K();
                    break;
                case SOLVIZATypes.OSW:
                    viewDev = new CViewOSW();
                    break;
                case SOLVIZATypes.REOPT:
                case SOLVIZATypes.WR2G600R:
                    viewDev = new CViewWR2G600R();
                    break;
                case SOLVIZATypes.RECEOPTYD:
                case SOLVIZATypes.SolvizaOptrv:
                    viewDev = new CViewReOPT();
                    break;
                case SOLVIZATypes.WSM_OPTRV:
                case SOLVIZATypes.SolvizaOptrvFofChongqin:
                    viewDev = new CglViewOPTRVForChongqin();
                    break;
                case SOLVIZATypes.RECE_SXG_DS8602J:
                case SOLVIZATypes.SolvizaReceSXGDS8602J:
                    viewDev = new CViewReceSXGDS8602J(Program.logoVersion);
                    break;
                case SOLVIZATypes.RECE_DS8602:
                case SOLVIZATypes.SolvizaWorkstation:
                    viewDev = new CViewWorkstation();
                    break;
                case SOLVIZATypes.WOS_3k:
                case SOLVIZATypes.Wos3000:
                    viewDev = new CViewWos3KNew(Program.logoVersion, string.Empty);
                    break;
                case SOLVIZATypes.TRANS_RTDM:
                case SOLVIZATypes.TransOld:
                    viewDev = new CViewTransOld();
                    break;
                case SOLVIZATypes.RECE8800R:
                case SOLVIZATypes.SolvizaMinWorkstation:
                    viewDev = new CViewWorkstationMin(false);
                    break;
                case SOLVIZATypes.JK_1G1:
                case SOLVIZATypes.SolvizaMinWorkstationJKQ1G1:
                    viewDev = new CViewJK1G1();
                    break;
                case SOLVIZATypes.RECE7516J:
                case SOLVIZATypes.SolvizaReceJDS:
                    viewDev = new CViewSolvizaReceJDS();
                    break;
                case SOLVIZATypes.RECE8800J:
                case SOLVIZATypes.SolvizaPR0WorkStation:
                    viewDev = new CViewWorkstationPro();
                    break;
                case SOLVIZATypes.RECE8604J:
                case SOLVIZATypes.SolvizaWorkStationWR8604HJ:
                    viewDev = new CView8604HJ(Program.logoVersion);
                    break;
                case SOLVIZATypes.PREAMP:
                case SOLVIZATypes.PreAMP:
                    viewDev = new CViewPreAMP(dev.DEVICEID);
                    break;
                case SOLVIZATypes.RFSWITCH:
                case SOLVIZATypes.RFSW:
                    viewDev = new CViewRFSW(dev.DEVICEID);
                    break;
                case SOLVIZATypes.EDFA_FLY:
                case SOLVIZATypes.SolvizaFlyEdfa:
                    viewDev = new CViewEDFAFly();
                    break;
                case SOLVIZATypes.SWITCH_GATE:
                case SOLVIZATypes.SignalGenarator:
                    viewDev = new CViewSg();
                    break;
                case SOLVIZATypes.TRANS_RTL_1550:
                case SOLVIZATypes.RTL1550Transmitter:
                    viewDev = new CViewTrans1550RTL();
                    break;
                case SOLVIZATypes.REOBG_WR1001JS:
                case SOLVIZATypes.SolvizaWR1001JS:
                    viewDev = new CViewReWR1001JS();
                    break;
                case SOLVIZATypes.TRANS_EM:
                case SOLVIZATypes.TransEM:
                    viewDev = new CViewTransEM();
                    break;
                case SOLVIZATypes.RECE_WR1004SJL:
                case SOLVIZATypes.SolvizaWR1004SJL:
                    viewDev = new CViewWR1004SJ(wr1004Type.nomal, dev.DEVICEID);
                    break;
                case SOLVIZATypes.RECE_WR1004SJLHJS1G4:
                case SOLVIZATypes.SolvizaWR1004SJLofHJS1G2:
                    viewDev = new CViewWR1004SJ(wr1004Type.four_ways, dev.DEVICEID);
                    break;
                case SOLVIZATypes.RECE_WR2004RJ:
                case SOLVIZATypes.RTN_WR2004RJ:
                    viewDev = new CViewRTN_WR2004RJ(Program.logoVersion);
                    break;
                case SOLVIZATypes.EDFA_HD:
                case SOLVIZATypes.ZBLEDFA:
                    viewDev = new CViewZBLEDFA();
                    break;
                case SOLVIZATypes.RECV_WR1004SJL_MLD1G4GD:
                case SOLVIZATypes.SolvizaWR1004SJLMLD1G4GD:
                    viewDev = new CViewWR1004SJ(wr1004Type.four_ways_gd, dev.DEVICEID);
                    break;
                case SOLVIZATypes.RECV_WR1082MONU:
                case SOLVIZATypes.WR1082_ONU:
                    viewDev = new CViewWR1082MONU();
                    break;
                case SOLVIZATypes.RECE_Optical_ly:
                case SOLVIZATypes.ZALRALIA_TBF1000:
                    viewDev = new FRecelytb();
                    break;
                case SOLVIZATypes.EDFA_PUMP_Compositor:
                case SOLVIZATypes.LYTBEDFA:
                    viewDev = new FEDFAlytb();
                    break;
                case SOLVIZATypes.LYYCFG_OSW:
                case SOLVIZATypes.LYTBOSswitch:
                    viewDev = new CViewOSW();
                    break;
                case SOLVIZATypes.RECE_WR2G600R6:
                case SOLVIZATypes.WR2G600R6_Port:
                    viewDev = new WR2G600R6("",false);
                    break;
                case SOLVIZATypes.RECE_WT2G600R6:
                case SOLVIZATypes.WT2G600R6_Port:
                    viewDev = new WT2G600R6("", false);
                    break;
                case SOLVIZATypes.VOIP_WR1202JLED:
                case SOLVIZATypes.JLED1202:
                    viewDev = new CViewWR1202JLED();
                    break;
                case SOLVIZATypes.WOS_4000:
                case SOLVIZATypes.wos4000:
                    {
                        // Configures the static fentaRiaSnmp.me: thisDev is a new SNMP CDevice
                        // built from the device's read and write communities and address, and sver
                        // is the kernel. isAdmin is set only when AuthSetDeviceParaApp is 1 and is
                        // never cleared here.
                        fentaRia.fentaRiaSnmp snmp = new fentaRia.fentaRiaSnmp("1", 0);
                        fentaRia.fentaRiaSnmp.me.thisDev = new CDevice(dev.ROCommunity, dev.RWCommunity, dev.NetAddress, NetTypes.SNMP);
                        fentaRia.fentaRiaSnmp.me.sver = CAppKernel.AppKernel;
                        if (CAppKernel.ViewAppMain.AuthSetDeviceParaApp == 1)
                        {
                            fentaRia.fentaRiaSnmp.me.isAdmin = true;
                        }
                        // dev.cDevice is pointed at the same CDevice object held by the helper.
                        dev.cDevice = fentaRia.fentaRiaSnmp.me.thisDev;
                        fentaRia.FfentaRia fwos = new fentaRia.FfentaRia(fentaRia.fentaRiaSnmp.me, CAppKernel.AppKernel, string.Empty,Program.logoVersion);
                        // Setting this flag skips the generic placement block after the switch,
                        // because the form is added here instead.
                        isNewTypeDev = true;
                        // Address, title, control list and filter binding are all updated under
                        // the same lock that DelAllDeviceViewObject takes.
                        lock (this)
                        {
                            _CurrentDeviceNetAddress = dev.NetAddress;
                            SetTabPageTitle(dev.Name + "[" + dev.NetAddress + "]");

                            fwos.AutoScroll = true;
                            fwos.Dock = DockStyle.Fill ;
                            base.ActiveTabPage.Controls.Add(fwos);
                            //设备网络层和设备的参数查看类的关联
                            filter.setTarget(fwos, snmp);

                            // getCDevNode is set last, after the form is on the page and bound to
                            // the filter.
                            CAppKernel.ViewCommPrpty.getCDevNode = dev;
                        }
                    }
                    break;
                case SOLVIZATypes.WOS_3k_SCTE:
                case SOLVIZATypes.wos3000SCTE:
                     {
                         // Same sequence as the WOS 4000 case, using the wos3k_SCTE_PrevailSnmp
                         // static instance and the Fwos3k_SCTEPrevail form; only AutoScroll is set
                         // on the form before it is added.
                         fentaRia.wos3k_SCTE_PrevailSnmp snmp = new fentaRia.wos3k_SCTE_PrevailSnmp("1", 0);
                         fentaRia.wos3k_SCTE_PrevailSnmp.me.thisDev = new CDevice(dev.ROCommunity, dev.RWCommunity, dev.NetAddress, NetTypes.SNMP);
                         fentaRia.wos3k_SCTE_PrevailSnmp.me.sver = CAppKernel.AppKernel;
                         if (CAppKernel.ViewAppMain.AuthSetDeviceParaApp == 1)
                         {
                             fentaRia.wos3k_SCTE_PrevailSnmp.me.isAdmin = true;
                         }
                         dev.cDevice = fentaRia.wos3k_SCTE_PrevailSnmp.me.thisDev;
                         fentaRia.Fwos3k_SCTEPrevail fwos = new fentaRia.Fwos3k_SCTEPrevail(fentaRia.wos3k_SCTE_PrevailSnmp.me, CAppKernel.AppKernel);
                         isNewTypeDev = true;
                         lock (this)
                         {
                             _CurrentDeviceNetAddress = dev.NetAddress;
                             SetTabPageTitle(dev.Name + "[" + dev.NetAddress + "]");

                             fwos.AutoScroll = true;
                             
                             base.ActiveTabPage.Controls.Add(fwos);
                             //设备网络层和设备的参数查看类的关联
                             filter.setTarget(fwos, snmp);

                             CAppKernel.ViewCommPrpty.getCDevNode = dev;
                         }
                     }
                     break;
                case SOLVIZATypes.WOS_5k_SCTE:
                case SOLVIZATypes.wos5000:
                    {
                        // Same sequence again, using wos5000PrevailSnmp and the Fwos5000Prevail
                        // form.
                        fentaRia.wos5000PrevailSnmp snmp = new fentaRia.wos5000PrevailSnmp("1", 0);
                        fentaRia.wos5000PrevailSnmp.me.thisDev = new CDevice(dev.ROCommunity, dev.RWCommunity, dev.NetAddress, NetTypes.SNMP);
                        fentaRia.wos5000PrevailSnmp.me.sver = CAppKernel.AppKernel;
                        if (CAppKernel.ViewAppMain.AuthSetDeviceParaApp == 1)
                        {
                            fentaRia.wos5000PrevailSnmp.me.isAdmin = true;
                        }
                        dev.cDevice = fentaRia.wos5000PrevailSnmp.me.thisDev;
                        fentaRia.Fwos5000Prevail fwos = new fentaRia.Fwos5000Prevail(fentaRia.wos5000PrevailSnmp.me, CAppKernel.AppKernel);
                        isNewTypeDev = true;
                        lock (this)
                        {
                            _CurrentDeviceNetAddress = dev.NetAddress;
                            SetTabPageTitle(dev.Name + "[" + dev.NetAddress + "]");

                            fwos.AutoScroll = true;

                            base.ActiveTabPage.Controls.Add(fwos);
                            //设备网络层和设备的参数查看类的关联
                            filter.setTarget(fwos, snmp);

                            CAppKernel.ViewCommPrpty.getCDevNode = dev;
                        }
                    }
                    break;
                // Any other type returns with the page already emptied, so no view is shown for
                // it.
                default:
                    return ;
            }
            // Generic placement for every view produced by the switch except the three WOS forms.
            if (!isNewTypeDev)
            {

                lock (this)
                {
                    int X, Y;
                    // Centring uses the same arithmetic as OnSizeChanged, e.g. a 300-tall view on
                    // a 500-tall page gives Y = 100; it runs before Dock is set to Fill.
                    if (viewDev.Width >= base.ActiveTabPage.Width)
                    {
                        X = 0;
                    }
                    else
                    {
                        X = (base.ActiveTabPage.Width - viewDev.Width) / 2;
                    }
                    if (viewDev.Height >= base.ActiveTabPage.Height)
                    {
                        Y = 0;
                    }
                    else
                    {
                        Y = (base.ActiveTabPage.Height - viewDev.Height) / 2;
                    }

                    viewDev.Location = new Point(X, Y);

                    _CurrentDeviceNetAddress = dev.NetAddress;

                    SetTabPageTitle(dev.Name + "[" + dev.NetAddress + "]");

                    viewDev.AutoScroll = true;
                    viewDev.Dock = DockStyle.Fill;
                    base.ActiveTabPage.Controls.Add(viewDev);
                
                    // SetDevicebase is called only after the view is on the page, followed by the
                    // flag and the authorisation level read from ViewAppMain.
                    viewDev.SetDevicebase(dev);

                    viewDev.IfHaveActiveTabPage = true;

                    viewDev.setDeviceAuth = CAppKernel.ViewAppMain.AuthSetDeviceParaApp;
                    CAppKernel.ViewCommPrpty.getCDevNode = dev;
                }
            }
        }

        /// <summary>
        /// Empties the active page by repeatedly taking Controls[0] until none remain. isNewTp on
        /// each control decides how it is released. It then resets the address and title and clears
        /// getCDevNode.
        /// </summary>
        private void DelAllDeviceViewObject()
        {
            lock (this)
            {
                while (base.ActiveTabPage.Controls.Count > 0)
                {
                    try
                    {
                        // An explicit interface cast throws on a control that does not implement
                        // IisNewTypeDev; the empty catch below absorbs exceptions from any step.
                        IisNewTypeDev isNewTypeDev = (IisNewTypeDev)(base.ActiveTabPage.Controls[0]);
                        if (isNewTypeDev != null)
                        {
                            // Each WOS form first clears its own child filter's target and stops
                            // that filter's thread, then the shared filter drops its target, and
                            // only then is the form removed and disposed.
                            if (isNewTypeDev.isNewTp() == DevGroupTabPage.Wos4000)
                            {
                                fentaRia.FfentaRia fwos = (fentaRia.FfentaRia)(base.ActiveTabPage.Controls[0]);
                                fwos.childViewParamFilter.clearTarget();
                                fwos.childViewParamFilter.stopLastViewThread();

                                filter.clearTarget();

                                // Removal goes through the CompntDevBase type before Dispose, so
                                // the loop's Count shrinks by one.
                                CompntDevBase dev = (CompntDevBase)(base.ActiveTabPage.Controls[0]);
                                base.ActiveTabPage.Controls.Remove(dev);
                                dev.Dispose();
                            }
                            else if (isNewTypeDev.isNewTp() == DevGroupTabPage.Wos3k_SCTE)
                            {
                                fentaRia.Fwos3k_SCTEPrevail fwos = (fentaRia.Fwos3k_SCTEPrevail)(base.ActiveTabPage.Controls[0]);
                                fwos.childViewParamFilter.clearTarget();
                                fwos.childViewParamFilter.stopLastViewThread();

                                filter.clearTarget();

                                CompntDevBase dev = (CompntDevBase)(base.ActiveTabPage.Controls[0]);
                                base.ActiveTabPage.Controls.Remove(dev);
                                dev.Dispose();
                            }
                            else if (isNewTypeDev.isNewTp() == DevGroupTabPage.Wos5k_SCTE)
                            {
                                fentaRia.Fwos5000Prevail fwos = (fentaRia.Fwos5000Prevail)(base.ActiveTabPage.Controls[0]);
                                fwos.childViewParamFilter.clearTarget();
                                fwos.childViewParamFilter.stopLastViewThread();

                                filter.clearTarget();

                                CompntDevBase dev = (CompntDevBase)(base.ActiveTabPage.Controls[0]);
                                base.ActiveTabPage.Controls.Remove(dev);
                                dev.Dispose();
                            }
                            else
                            {
                                // Views from the generic path get IfHaveActiveTabPage set to false
                                // before removal and disposal, the reverse of the value set when
                                // they were added.
                                CViewDevBase dev = (CViewDevBase)(base.ActiveTabPage.Controls[0]);
                                if (dev != null)
                                {
                                    dev.IfHaveActiveTabPage = false;

                                    base.ActiveTabPage.Controls.Remove(dev);
                                    dev.Dispose();
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                // Reset under the lock so no reader sees an address for a view that has already
                // been removed.
                _CurrentDeviceNetAddress = string.Empty;
                base.ActiveTabPage.Title = ClsLanguageExmp.formGet("设备参数视图");
            }
            // Cleared after the lock is released, on every call, including the clear that
            // AddDeviceViewObject performs before re-setting it.
            CAppKernel.ViewCommPrpty.getCDevNode = null;
        }

        /// <summary>
        /// Requires the active tab page created in the constructor; AddDeviceViewObject passes
        /// titles of the form Name[NetAddress].
        /// </summary>
        public void SetTabPageTitle(string pTitle)
        {
            base.ActiveTabPage.Title = pTitle;
        }

        /// <summary>
        /// Designer-style setup that names the control and gives it a 421 by 291 default size
        /// inside a suspended layout.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // CViewDevGroups
            // 
            this.Name = "CViewDevGroups";
            this.Size = new System.Drawing.Size(421, 291);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
