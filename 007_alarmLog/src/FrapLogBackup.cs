/*
 * Shows a log view handed in through showLog and saves its rows to a folder the user picks. The
 * rows can go to a binary .wplog file or to an .xls workbook through ExcelEngine.WriteExcel, and
 * either file is named after the form's Text. depersisObject reads a .wplog back, and
 * TrapLogRowsBinder limits which types it may rebuild. showLog must run before either button is
 * clicked, because both handlers read uLogView.
 */
using System;
using System.Windows.Forms;

using quarania.solviza.common;
using System.IO;
using quarania.solviza.log;
using quarania.solviza.BaseLog;
using log4net;
using log4net.Config;
using System.Net.Sockets;
using alarmLog;
using logDataEngine;
using Excel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;

namespace alarmLog
{
    public class FrapLogBackup : Form
    {
        private CViewTrapLog uLogView;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private Button button2;
        private Button button1;
        /// <summary>
        /// The designer sets Chinese captions, and appendEn swaps in English ones when
        /// ClsLanguageExmp.isEn is set.
        /// </summary>
        public FrapLogBackup()
        {
            InitializeComponent();
            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }

        }



        private void button2_Click(object sender, EventArgs e)
        {

        }




        /// <summary>
        /// Docks the view into the lower panel and keeps it for the export handlers. Each call adds
        /// another control, and uLogView points to the latest one.
        /// </summary>
        public void showLog( CViewTrapLog vlog)
        {
            splitContainer1.Panel2.Controls.Add(vlog);
            vlog.Dock = DockStyle.Fill;
            uLogView = vlog;
        }



        /// <summary>
        /// Opens the file with FileShare.None, so a file held by another process fails to open. Any
        /// open or deserialize error returns null, so callers cannot tell a missing file from bad
        /// content.
        /// </summary>
        public static object depersisObject(string path)
        {
            IFormatter formatters = new BinaryFormatter();
            formatters.Binder = new TrapLogRowsBinder();
            try
            {
                Stream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
                try
                {
                    object tmp= formatters.Deserialize(stream);
                    stream.Close();
                    return tmp;
                }
                catch (Exception ec)
                {

                    stream.Close();
                    return null;
                }
                
            }
            catch (Exception e1)
            {

                return null;
            }

            
        }

        /// <summary>
        /// A backup holds the alarm rows alone (button2_Click_1 writes uLogView.rowList), so no
        /// other type is read from it.
        /// </summary>
        private sealed class TrapLogRowsBinder : SerializationBinder
        {
            /// <summary>
            /// Called by the formatter for each type named in the stream, before any object of that
            /// type is built.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                // If the name does not resolve, Type.GetType gives null, which matches none of the
                // allowed types, so the method throws.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == typeof(System.Collections.Generic.List<NlogType.dranorixTrapLogTableRow>) || type == typeof(NlogType.dranorixTrapLogTableRow) || type == typeof(TrapLogTypes))
                    return type;
                throw new SerializationException("Unexpected type in log backup: " + typeName);
            }
        }
        /// <summary>
        /// Writes the format that depersisObject reads. With folder C:\logs and the default Text
        /// "TrapLogBackup", the path is C:\logs\TrapLogBackup.wplog. FileMode.Create overwrites an
        /// existing file.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            DialogResult result;
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.Description = ClsLanguageExmp.isEn ? "Select Path" : "选择导出目录";
            result = fileDialog.ShowDialog(this);
            if (result == DialogResult.OK)
                try
                {
                    string fname = fileDialog.SelectedPath;
                    IFormatter formatters = new BinaryFormatter();
                    Stream stream = new FileStream(fname + "\\" + this.Text + ".wplog", FileMode.Create, FileAccess.Write, FileShare.None);
                    formatters.Serialize(stream, uLogView.rowList);
                    stream.Close();
                    MessageBox.Show(fname + "\\" + this.Text + ".wplog", "OK");
                }
                catch (Exception ec)
                {
                    MessageBox.Show(ec.ToString(), "Failed");
                }
        }


        void appendEn()
        {
            button2.Text = "Backup";
            button1.Text = "Backup(Excel document)";

        }

        /// <summary>
        /// Uses the same naming with a .xls extension and passes both the view's list view and its
        /// rowList to ExcelEngine.WriteExcel. Any error shows the full exception text.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult result;
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.Description = ClsLanguageExmp.isEn ? "Select Path" : "选择导出目录";
            result = fileDialog.ShowDialog(this);



            if (result == DialogResult.OK)
                try
                {
                    string fname = fileDialog.SelectedPath;

                    fname = fname + "\\" + this.Text + ".xls";

                    ExcelEngine.WriteExcel(fname, uLogView.getListview(),uLogView.rowList);
                    MessageBox.Show(fname, "OK");
                }
                catch (Exception ec)
                {
                    MessageBox.Show(ec.ToString(), "Failed");
                }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Splits the form horizontally, with two left-docked buttons in a 44-pixel top panel and
        /// Panel2 left empty for showLog.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button1);
            this.splitContainer1.Panel1.Controls.Add(this.button2);
            this.splitContainer1.Size = new System.Drawing.Size(795, 715);
            this.splitContainer1.SplitterDistance = 44;
            this.splitContainer1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Left;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(315, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(196, 44);
            this.button1.TabIndex = 40;
            this.button1.Text = "备份为EXCEL文件";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Dock = System.Windows.Forms.DockStyle.Left;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(0, 0);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(315, 44);
            this.button2.TabIndex = 39;
            this.button2.Text = "备份为网管自定义格式数据（允许外部导入）";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // FrapLogBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(795, 715);
            this.Controls.Add(this.splitContainer1);
            this.Name = "FrapLogBackup";
            this.Text = "TrapLogBackup";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



    }


  



 }
