/*
 * Shows trap log rows in a details ListView with the newest row at the top, capped at
 * MAX_TRAPTotal rows while the cap is enabled. Every row put in the list is also stored in rowHash
 * under its TrapLogID. The hash lets ShowTrapLogRow skip IDs that are already shown and lets
 * treatOneTrap find a row and remove it, so the list and the hash must always change together. The
 * append, clear and treat methods all take cviewTrapLogLocker, so callers on different threads run
 * one at a time. The right-click Position item hands the selected row to model.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using quarania.solviza.common;
using quarania.solviza.BaseLog;
using System.Collections;



namespace alarmLog
{
    public class CViewParamsLog : UserControl
    {

        /// <summary>
        /// Shared by every instance. With 1800, adding the 1801st row first evicts the bottom one.
        /// </summary>
        public static int MAX_TRAPTotal = 1800;

        public bool isMAX_TRAPTotalEnable = true;
        private object cviewTrapLogLocker;



        /// <summary>
        /// Receives positionTrap calls from the context menu; while it is null, the Position item
        /// does nothing.
        /// </summary>
        public ItrapPostion model { get; set; }


        /// <summary>
        /// The control adds itself to container right away, so callers only need to construct it.
        /// </summary>
        public CViewParamsLog(Control container)
        {

            InitializeComponent();

            container.Controls.Add(this);



            cviewTrapLogLocker = new object();

            rowHash = new Hashtable();

            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add(ClsLanguageExmp.isEn ? "Position" : "定位到设备", null, PostionFTrap);

            listView1.ListViewItemSorter = new ListViewColumnSorter();

            listView1.ColumnClick += new ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);



            if (ClsLanguageExmp.isEn)
            {
                appendEn();
            }

            // These widths are set after the designer code and after appendEn, so the user sees
            // these values rather than the designer's widths, such as 70 for the first column.
            listView1.Columns[0].Width = 60;
            listView1.Columns[1].Width = 220;
            listView1.Columns[2].Width = 150;
            listView1.Columns[3].Width = 250;
            listView1.Columns[4].Width = 180;

        }







        Hashtable rowHash;







        /// <summary>
        /// Adds one row at the top of the list. A row whose TrapLogID is already in rowHash is
        /// ignored, so a row delivered twice never appears twice.
        /// </summary>
        private void ShowTrapLogRow(NlogType.dranorixTrapLogTableRow row)
        {
            if (rowHash.ContainsKey(row.TrapLogID))
                return;

            String[] fields={ row.TrapLogID.ToString(),row.TrapDevAddress,row.content,row.TrapLogTime.ToString("yyyy-MM-dd HH:mm:ss"),row.TrapTreatMent}
                ;

            ListViewItem item = new ListViewItem(fields);
            item.Tag = row;     //关联行

            SetTrapLogColor(item, row.level,  row.isTreated  ); //设置行颜色



            //只显示前MAX_TRAPTotal个
            if (isMAX_TRAPTotalEnable && listView1.Items.Count >= MAX_TRAPTotal)
            {
                // At the cap, the bottom row is dropped before the insert, which keeps the count
                // at MAX_TRAPTotal. For example, with 1800 rows shown, the new row replaces the
                // last one, and that row's hash entry is removed too. The ID is read back by
                // parsing the first column, which ShowTrapLogRow filled from TrapLogID.
                int toremoveid = int.Parse(listView1.Items[listView1.Items.Count - 1].Text);

                listView1.Items.RemoveAt(listView1.Items.Count - 1);

                rowHash.Remove(toremoveid);


            }

            listView1.Items.Insert(0, item);

            // The hash entry is added only after the insert, which keeps rowHash and
            // listView1.Items in step.
            rowHash.Add(row.TrapLogID, item);







        }






        /// <summary>
        /// A level other than CLR, MAJ or CRT leaves the item's default back color.
        /// </summary>
        private void SetTrapLogColor(ListViewItem item, int level,   string isTreated)
        {
            switch (level)
            {
                case (int)LogLevEnum.CLR:
                    item.BackColor = Color.White;
                    break;
                case (int)LogLevEnum.MAJ:
                    item.BackColor = Color.Yellow;
                    break;
                case (int)LogLevEnum.CRT:
                    item.BackColor = Color.Red;

                    break;
            }


        }








        public void reflashItems()
        {



        }



        /// <summary>
        /// The lock is held for the whole batch, so a clear or treat from another caller cannot run
        /// between rows of the same batch. Duplicate IDs inside the batch are dropped by
        /// ShowTrapLogRow.
        /// </summary>
        public void appendnewTrapLogRowss(List<NlogType.dranorixTrapLogTableRow> rows)
        {

            lock (cviewTrapLogLocker)
            {
                foreach (var row in rows)
                {
                    ShowTrapLogRow(row);
                }

            }

        }
        public void appendnewTrapLogRow(NlogType.dranorixTrapLogTableRow row)
        {
            lock (cviewTrapLogLocker)
            {
                ShowTrapLogRow(row);
            }



        }





        /// <summary>
        /// Has an event-handler signature. After the user confirms, both the list and rowHash are
        /// emptied, so rows with the same IDs can be shown again later.
        /// </summary>
        public void DeleteAllItems(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("清除告警信息列表？", "操作确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                lock (cviewTrapLogLocker)
                {
                    listView1.Items.Clear();
                    rowHash.Clear();
                }
            }

        }

        /// <summary>
        /// Clears the list and rowHash the same way as DeleteAllItems, but without the confirmation
        /// prompt.
        /// </summary>
        public void clearCotent()
        {
            lock (cviewTrapLogLocker)
            {
                listView1.Items.Clear();
                rowHash.Clear();
            }
        }
      


        public void showFTrapLogRt(object sender, EventArgs e)
        {


        }

        public void PostionFTrap(object sender, EventArgs e)
        {

            if (listView1.SelectedItems.Count == 0)
                return;

            // Tag holds the row object set in ShowTrapLogRow. Only the first selected item is
            // used.
            NlogType.dranorixTrapLogTableRow row = (NlogType.dranorixTrapLogTableRow)listView1.SelectedItems[0].Tag;
            if (model != null)
                model.positionTrap(row);

        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {












        }


        public void treatOneTrap(NlogType.dranorixTrapLogTableRow row)
        {
            lock (cviewTrapLogLocker)
            {
                // The Hashtable indexer yields null for an unknown key, so a row that was never
                // shown, or was already evicted, is ignored.
                ListViewItem rowitem = rowHash[row.TrapLogID] as ListViewItem;
                if (rowitem != null)
                {
                   
                    rowitem.Remove();

                    // The item's Text can still be read after Remove, because a detached
                    // ListViewItem keeps its subitems.
                    int toremoveid = int.Parse(rowitem.Text);

                    rowHash.Remove(toremoveid);
                }


            }
        }




        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(906, 307);
            this.listView1.TabIndex = 5;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "来源";
            this.columnHeader4.Width = 203;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "值";
            this.columnHeader5.Width = 181;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "采集时间";
            this.columnHeader6.Width = 279;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "参数名";
            this.columnHeader7.Width = 149;
            // 
            // CViewParamsLog
            // 
            this.Controls.Add(this.listView1);
            this.Name = "CViewParamsLog";
            this.Size = new System.Drawing.Size(906, 307);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;

        private void appendEn()
        {
            foreach (ColumnHeader c in listView1.Columns)
            {
                // Each designer header text is replaced by its lookup result, so this must run
                // after InitializeComponent.
                c.Text = ClsLanguageExmp.viewGet(c.Text);
            }
        }

      
    }
}
