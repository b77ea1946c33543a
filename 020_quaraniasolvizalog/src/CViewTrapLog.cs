/*
 * A WinForms user control that lists trap log rows in a details ListView, with a count in the
 * header label. Rows come in through appendRows or appendRow, which take myLock and hand each row
 * to showRow. showRow skips IDs already in rowHash, builds the column texts, colors the item,
 * inserts it at the top and records it in rowHash under its TrapLogID. delRow and clearCotent
 * remove items from both the ListView and rowHash under the same lock. The context menu and
 * double-click open a detail dialog or pass the selected row to the itrapPostion callback, and
 * configStatus can add a clear command.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using System.Collections;


using quarania.solviza.common;
using quarania.solviza.BaseLog;


namespace quarania.solviza.log {

    public class CViewTrapLog : UserControl {

        public string fileName = string.Empty;

        private object myLock;

        /// <summary>
        /// Maps TrapLogID to the ListViewItem that shows it. showRow uses it to reject duplicates,
        /// delRow uses it to find items, and its Count is the number shown in label1.
        /// </summary>
        private Hashtable rowHash;

        /// <summary>
        /// Replaced by the caller's list in appendRows; appendRow, delRow and clearCotent leave it
        /// unchanged.
        /// </summary>
        public List<NlogType.dranorixTrapLogTableRow> rowList = new List<NlogType.dranorixTrapLogTableRow>();

        private Label label1;

        private ListView listView1;

        private ColumnHeader columnHeader1;

        private ColumnHeader columnHeader3;

        private ColumnHeader columnHeader4;

        private ColumnHeader columnHeader5;

        private ColumnHeader columnHeader6;

        private ColumnHeader columnHeader7;

        private ColumnHeader columnHeader8;

        private ImageList imageList1;

        private System.ComponentModel.IContainer components;

        private ColumnHeader columnHeader2;

        private ColumnHeader columnHeader9;

        private ColumnHeader columnHeader10;

        /// <summary>
        /// Receives the selected row from the Position menu item; while it is null, that item does
        /// nothing.
        /// </summary>
        public ItrapPostion itrapPostion { get; set; }

        public CViewTrapLog() {
            this.InitializeComponent();
            this.myLock = new object();
            this.rowHash = new Hashtable();
            this.ContextMenuStrip = new ContextMenuStrip();
            // The Detail item reuses the double-click handler, so both open the same dialog for
            // the first selected row.
            this.ContextMenuStrip.Items.Add(ClsLanguageExmp.isEn ? "Detail" : "明细", Resource1.detail, new System.EventHandler(this.listView1_DoubleClick));
            this.ContextMenuStrip.Items.Add(ClsLanguageExmp.isEn ? "Position" : "定位", null, new System.EventHandler(this.Postion));
            this.listView1.ListViewItemSorter = new ListViewColumnSorter();
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
            // Runs only in English mode, translating the header label and every column title.
            if (ClsLanguageExmp.isEn) this.appendEn();
            this.listView1.Columns[1].Width = 90;
            this.listView1.SmallImageList = this.imageList1;
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CViewTrapLog));
            this.label1 = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "告警 ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 12);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1116, 234);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 47;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "级别";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "来源";
            this.columnHeader4.Width = 126;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "路径";
            this.columnHeader2.Width = 128;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "类型";
            this.columnHeader5.Width = 92;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "参数名";
            this.columnHeader9.Width = 130;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "参数值";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "发生时间";
            this.columnHeader6.Width = 156;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "处理意见";
            this.columnHeader7.Width = 149;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "确认时间|消失时间";
            this.columnHeader8.Width = 170;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Warning.png");
            this.imageList1.Images.SetKeyName(1, "alert.png");

            // 
            // CViewTrapLog
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.label1);            
            this.Name = "CViewTrapLog";
            this.Size = new System.Drawing.Size(1116, 246);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Only "singleVersion" or "invalidTraps" add the clear command, and each such call adds
        /// another copy of the menu item.
        /// </summary>
        public void configStatus(string configName) {
            if (configName == "singleVersion" || configName == "invalidTraps")
                this.ContextMenuStrip.Items.Add(ClsLanguageExmp.isEn ? "Clear all" : "清除列表", null, new System.EventHandler(this.handleDelItems));
        }

        private void showRow(NlogType.dranorixTrapLogTableRow row) {
            // A row whose ID is already shown is ignored entirely, so sending it again does not
            // refresh its text or color.
            if (rowHash.ContainsKey(row.TrapLogID)) return;
            // Indexes follow the column order set in InitializeComponent. Index 1 holds the alarm
            // text derived from TrapLogType, index 4 the raw TrapLogType, and index 9 the
            // isTreated text under the last column.
            string[] items = new string[10];

            items[0] = row.TrapLogID.ToString();
            items[1] = NlogType.getAlarmString(row.TrapLogType);
            items[2] = row.TrapDevAddress;
            items[3] = row.neName;
            items[4] = row.TrapLogType.ToString();
            items[5] = row.parmName;
            items[6] = row.paramValue;
            items[7] = row.TrapLogTime.ToString("yyyy-MM-dd HH:mm:ss");
            items[8] = row.TrapTreatMent;
            items[9] = row.isTreated;

            ListViewItem item = new ListViewItem(items);
            // Tag keeps the source row so Postion and the detail dialog can recover it from a
            // selected item.
            item.Tag = row;


            setColor(item, row.level, row.isTreated);
            this.listView1.Items.Insert(0, item);
            this.rowHash.Add(row.TrapLogID, item);
            this.label1.Text = (ClsLanguageExmp.isEn ? "Alarms " : "告警 ") + "[" + this.rowHash.Count.ToString() + "]";
        }


        /// <summary>
        /// A non-empty isTreated paints the row PaleGreen whatever its level; otherwise level 0 is
        /// White, 1 PeachPuff, 2 HotPink, and other levels keep their color. The icon depends only
        /// on level: 1 gets image 0, 2 gets image 1. For example, a treated level-2 row is
        /// PaleGreen with image 1.
        /// </summary>
        public static void setColor(ListViewItem item,int level,String isTreated) {
            if (!isTreated.Equals(string.Empty)) {
                Console.WriteLine("coming set trap");
                Console.WriteLine(level);
                item.BackColor = Color.PaleGreen;
            } else {
                switch (level) {
                    case 0:
                        item.BackColor = Color.White;
                        break;
                    case 1:
                        item.BackColor = Color.PeachPuff;
                        break;
                    case 2:
                        item.BackColor = Color.HotPink;
                        break;
                    default:
                        break;
                }
            }
            switch (level) {                
                case 0:
                    break;
                case 1:
                    item.ImageIndex = 0;
                    break;
                case 2:
                    item.ImageIndex = 1;
                    break;
                default:
                    break;
            }

        }

        public void appendRows(List<NlogType.dranorixTrapLogTableRow> pRows) {
            // Assigned before the lock is taken, and it keeps a reference to the caller's list.
            rowList = pRows;
            lock (this.myLock) {
                foreach (NlogType.dranorixTrapLogTableRow trap in pRows) {
                    this.showRow(trap);
                   
                }
            }
        }

        public void appendRow(NlogType.dranorixTrapLogTableRow row) {
            lock (this.myLock) {
                this.showRow(row);
            }
        }

        public void handleDelItems(object sender, System.EventArgs e) {
            if (MessageBox.Show(ClsLanguageExmp.isEn ? "Clear？" : "清除？", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                this.clearCotent();
            }
        }

        public void clearCotent() {
            lock (this.myLock) {
                this.listView1.Items.Clear();
                this.rowHash.Clear();
            }
            this.label1.Text = (ClsLanguageExmp.isEn ? "Alarms " : "告警 ") + " (" + this.rowHash.Count.ToString() + ")";
        }
        public void showFTrapLogRt(object sender, System.EventArgs e) {

        }
        public void Postion(object sender, System.EventArgs e) {
            if (listView1.SelectedItems.Count != 0) {
                NlogType.dranorixTrapLogTableRow logRow = (NlogType.dranorixTrapLogTableRow)listView1.SelectedItems[0].Tag;
                if (itrapPostion != null) {
                    itrapPostion.positionTrap(logRow);

                }
            }
        }

        /// <summary>
        /// The hash entry is removed using the ID parsed back from the item's first column, which
        /// showRow filled with TrapLogID.ToString().
        /// </summary>
        public void delRow(NlogType.dranorixTrapLogTableRow row) {
            lock (this.myLock) {
                ListViewItem item = (ListViewItem)rowHash[row.TrapLogID];
                if (item != null) {
                    item.Remove();
                    int id = int.Parse(item.Text);
                    rowHash.Remove(id);
                    this.label1.Text = (ClsLanguageExmp.isEn ? "Alarms " : "告警 ") + " (" + this.rowHash.Count.ToString() + ")";
                }
            }
        }

        private void listView1_SelectedIndexChanged(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Opens a modal 600x800 dialog, centered on the parent, that shows the first selected row
        /// through UoneAlarmAppender; nothing happens when no row is selected.
        /// </summary>
        private void listView1_DoubleClick(object sender, System.EventArgs e) {
            if (listView1.SelectedItems.Count != 0) {

                ListViewItem item = listView1.SelectedItems[0];
                NlogType.dranorixTrapLogTableRow row = (NlogType.dranorixTrapLogTableRow)item.Tag;
                Form f = new Form();
                f.Text = ClsLanguageExmp.isEn ? "Detail" : "明细";
                f.Size = new System.Drawing.Size(600, 800);
                f.StartPosition = FormStartPosition.CenterParent;
                f.Controls.Add(new UoneAlarmAppender(row));
                f.ShowDialog();

            }
        }


        public ListView getListview() {
            return this.listView1;
        }
        public int getNum() {
            // Counts the items in the ListView rather than the entries in rowHash or rowList.
            return listView1.Items.Count;
        }

        private void appendEn() {
            // Only the constructor calls this, and only in English mode, so the label shows the
            // English prefix and the current count.
            this.label1.Text = (ClsLanguageExmp.isEn ? "Alarms " : "告警 ") + " (" + this.rowHash.Count.ToString() + ")";
            foreach (ColumnHeader h in this.listView1.Columns) {
                h.Text = ClsLanguageExmp.viewGet(h.Text);
            }
        }
    }
}
