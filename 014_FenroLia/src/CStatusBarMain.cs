/*
 * Status bar with two bordered labels: one stretches over the spare width and the other shows the
 * clock, which a System.Timers.Timer refreshes every 500 ms.
 */
using System;
using System.Collections.Generic;

using System.Drawing.Design;
using System.Windows.Forms;

using Crownwood.DotNetMagic.Common;
using Crownwood.DotNetMagic.Docking;
using Crownwood.DotNetMagic.Controls;
using Crownwood.DotNetMagic.Menus;
using Crownwood.DotNetMagic.Forms;

using quarania.solviza.sdb;
using quarania.solviza.common;


namespace FenroLia
{
    internal class CStatusBarMain : StatusStrip
    {
        System.Timers.Timer _Timer;
        /// <summary>
        /// The elapsed event runs on a thread-pool thread, so the label is changed through
        /// BeginInvoke on the UI thread. The guard drops ticks that arrive before the handle exists
        /// or after disposal.
        /// </summary>
        private void Timer_ElapsedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!IsHandleCreated || IsDisposed)
                return;
            BeginInvoke(new MethodInvoker(delegate
            {
                labelSystemTimer.Text = "System Time: " + System.DateTime.Now.ToLongTimeString();
            }));
        }

        /// <summary>
        /// Field initializers run before the constructor body, so both labels exist when
        /// Items.AddRange adds them.
        /// </summary>
        ToolStripStatusLabel labelSnmpEngineStat = new ToolStripStatusLabel();
        ToolStripStatusLabel labelSystemTimer = new ToolStripStatusLabel();

        public CStatusBarMain(Control container)
        {
            container.Controls.Add(this);
            Items.AddRange(new ToolStripItem[] { labelSnmpEngineStat, labelSystemTimer });
            SuspendLayout();
            labelSnmpEngineStat.BorderSides = ToolStripStatusLabelBorderSides.All;
            labelSnmpEngineStat.Spring = true;
            labelSystemTimer.BorderSides = ToolStripStatusLabelBorderSides.All;
            labelSystemTimer.Spring = false;
            ResumeLayout(false);

            // 辅助时间定时器
            _Timer = new System.Timers.Timer(500);
            _Timer.Elapsed += new System.Timers.ElapsedEventHandler(this.Timer_ElapsedEvent);
            _Timer.Start();
        }

        /// <summary>
        /// Stops the timer so no further ticks queue label updates.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _Timer.Stop();
        }
    }
}
