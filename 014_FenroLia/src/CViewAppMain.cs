/*
 * Builds the main application window, creates the application kernel, and keeps the signed-in
 * user's ID and per-action permission bytes for other code to read and set. The constructor sizes
 * the window, picks its icon and title from the logo version, centres it, writes a start entry to
 * the operation log, marks the kernel active and starts the main timer. Closing the window first
 * asks for confirmation; once it is closed, the timer stops, an exit entry is logged and the
 * kernel is disposed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using quarania.solviza.BaseLog;
using quarania.solviza.common;
using VDevs.Model;
using FenroLia.Properties;

namespace FenroLia
{
    /// <summary>
    /// Top-level form; other code reaches it through CAppKernel.ViewAppMain, for example as the
    /// owner of the property edit dialog.
    /// </summary>
    public class CViewAppMain : Form
    {
        private bool _GoRun = false;
        public bool GoRun
        {
            set { _GoRun = value; }
            get { return _GoRun; }
        }

        /// <summary>
        /// Stays null until a caller assigns it; the shown code never reads it.
        /// </summary>
        private Hashtable _UserAuthorHash;
        public Hashtable UserAuthorHash
        {
            set { _UserAuthorHash = value; }
            get { return _UserAuthorHash; }
        }

        /// <summary>
        /// Each Auth* byte starts at 0 and is plain storage; this class neither reads nor checks
        /// any of them.
        /// </summary>
        private byte _AuthTotalApp = 0;
        public byte AuthTotalApp
        {
            set { _AuthTotalApp = value; }
            get { return _AuthTotalApp; }
        }

        private byte _AuthDelDeviceApp = 0;
        public byte AuthDelDeviceApp
        {
            set { _AuthDelDeviceApp = value; }
            get { return _AuthDelDeviceApp; }
        }

        private byte _AuthCreDeviceApp = 0;
        public byte AuthCreDeviceApp
        {
            set { _AuthCreDeviceApp = value; }
            get { return _AuthCreDeviceApp; }
        }

        private byte _AuthDelDeviceGroupApp = 0;
        public byte AuthDelDeviceGroupApp
        {
            set { _AuthDelDeviceGroupApp = value; }
            get { return _AuthDelDeviceGroupApp; }
        }

        private byte _AuthCreDeviceGroupApp = 0;
        public byte AuthCreDeviceGroupApp
        {
            set { _AuthCreDeviceGroupApp = value; }
            get { return _AuthCreDeviceGroupApp; }
        }

        private byte _AuthRegDeviceApp = 0;
        public byte AuthRegDeviceApp
        {
            set { _AuthRegDeviceApp = value; }
            get { return _AuthRegDeviceApp; }
        }

        private byte _AuthSetDeviceParaApp = 0;
        public byte AuthSetDeviceParaApp
        {
            set { _AuthSetDeviceParaApp = value; }
            get { return _AuthSetDeviceParaApp; }
        }

        private byte _AuthMoveDeviceApp = 0;
        public byte AuthMoveDeviceApp
        {
            set { _AuthMoveDeviceApp = value; }
            get { return _AuthMoveDeviceApp; }
        }

        private byte _AuthMoveDeviceGroupApp = 0;
        public byte AuthMoveDeviceGroupApp
        {
            set { _AuthMoveDeviceGroupApp = value; }
            get { return _AuthMoveDeviceGroupApp; }
        }

        private int _UserID;
        public int UserID
        {
            set { _UserID = value; }
            get { return _UserID; }
        }

        private static int lastday = DateTime.Now.DayOfYear;
        private static int mslc = System.Convert.ToInt32(Resources.MSLC);
        private static Random nagrnd = new Random();


        private System.Windows.Forms.Timer timerMainwork;
        private IContainer components;

        public CViewAppMain()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            components = new System.ComponentModel.Container();
            // Must run before anything below, because it creates timerMainwork and wires the close
            // handlers that the rest of the constructor and the form's lifetime depend on.
            InitializeComponent();

            // The new kernel is not kept in a local; later code here reaches a kernel only through
            // the static CAppKernel.AppKernel.
            new CAppKernel(components, this);

            // Runs after InitializeComponent, so the designer's 800x600 minimum is replaced by the
            // form's actual outer size, and the user cannot shrink the window below its starting
            // size.
            this.MinimumSize = this.Size;
            // Most cases use the default icon and resource title; one case uses a fixed title with
            // a different icon, and one keeps the default icon with a fixed title.
            switch (Program.logoVersion)
            {
                case EnumLogoVersion.维视:
                    this.Icon = Resources.AppIcon;
                    this.Text = Resources.AppDeftTitle;
                    break;
                case EnumLogoVersion.国广:
                    this.Icon = Resources.AppIcon;
                    this.Text = Resources.AppDeftTitle;
                    break;
                case EnumLogoVersion.佳讯:
                    this.Text = "Partner Edition Console";
                    this.Icon = Resources.AppIconoetc;
                    break;
                case EnumLogoVersion.四方光电:
                    this.Icon = Resources.AppIcon;
                    this.Text = Resources.AppDeftTitle;
                    break;
                case EnumLogoVersion.吉大正元:
                    this.Icon = Resources.AppIcon;
                    this.Text = Resources.AppDeftTitle;
                    break;
                case EnumLogoVersion.艾迪尔:
                    this.Icon = Resources.AppIcon;
                    this.Text = "Media Partner Console";
                    break;
                default:
                    this.Icon = Resources.AppIcon;
                    this.Text = Resources.AppDeftTitle;
                    break;
            }

            // Centres the window on the primary screen; for example, a 1920x1080 screen and an
            // 800x600 form give (560, 240).
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2);
            StartPosition = FormStartPosition.CenterScreen;
            this.Invalidate(true);
            if (Program._ViewOperLog != null)
                Program._ViewOperLog.InsertOperLog(OperLogTypes.信息, ClsLanguageExmp.formGet("启动"), Settings.Default.UserName);
            // Set only after all construction steps succeed, just before the 5000 ms timer starts.
            CAppKernel.IsKernelActive = true;
            this.timerMainwork.Enabled = true;
        }

        private void CViewAppMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Choosing No cancels the close, so the window stays open and FormClosed does not run.
            if (DialogResult.No == MessageBox.Show(ClsLanguageExmp.formGet("您确定要退出") + this.Text + "？", ClsLanguageExmp.formGet("操作确认"), MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                e.Cancel = true;
        }

        private void CViewAppMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer first so no tick runs while the log entry is written and the kernel
            // is torn down.
            this.timerMainwork.Enabled = false;
            if (Program._ViewOperLog != null)
                Program._ViewOperLog.InsertOperLog(OperLogTypes.信息, ClsLanguageExmp.formGet("退出系统") + " " + this.Text, Settings.Default.UserName);
            // The static kernel reference is checked for null because this handler may run even if
            // the kernel was never set.
            if (CAppKernel.AppKernel != null)
                CAppKernel.AppKernel.Dispose();
        }

        private void timerMainwork_Tick(object sender, System.EventArgs e)
        {
        }


        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                        components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (System.Exception err)
            {
                // A failure while disposing components or the base form is swallowed after its
                // Source is written to the console, so closing continues.
                Console.Write(err.Source);
            }
        }

        #region Designer generated code
        /// <summary>
        /// Sets the timer to 5000 ms and hooks the FormClosing and FormClosed handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerMainwork = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerMainwork
            // 
            this.timerMainwork.Interval = 5000;
            this.timerMainwork.Tick += new System.EventHandler(this.timerMainwork_Tick);
            // 
            // CViewAppMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "CViewAppMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CViewAppMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CViewAppMain_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
