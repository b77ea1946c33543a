/*
 * Records operator actions by first saving a row through DBLogAccess and then putting the same
 * entry at the top of a four-column list that fills the container given at construction. The list
 * insert is posted to the UI thread when the caller is on another thread, so entries can come from
 * worker threads.
 */
using System;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.db;
using quarania.solviza.BaseLog;

namespace FenroLia
{
    /// <summary>
    /// 系统操作日志视图: each operator action is saved to the operator log (DBLogAccess) and listed.
    /// </summary>
    public class CViewOperLog : UserControl
    {
        private readonly DBLogAccess dbLogAccess;
        private readonly ListView listView = new ListView();

        public CViewOperLog(Control container, DBLogAccess dbLogAccess, bool isEn)
        {
            this.dbLogAccess = dbLogAccess;
            listView.View = View.Details;
            listView.Dock = DockStyle.Fill;
            listView.Columns.Add(isEn ? "Time" : "时间", 140);
            listView.Columns.Add(isEn ? "Type" : "类型", 100);
            listView.Columns.Add(isEn ? "Content" : "内容", 300);
            listView.Columns.Add(isEn ? "User" : "用户", 80);
            Controls.Add(listView);
            Dock = DockStyle.Fill;
            container.Controls.Add(this);
        }

        public void InsertOperLog(OperLogTypes type, string content, string user)
        {
            // The row's ID is passed as 0. The time cell shown in the list is read back from this
            // row, not from a second clock reading. saveOper runs on the calling thread before the
            // list is touched, so if it throws, nothing is listed.
            NlogType.dranorixOperLogTableRow row = new NlogType.dranorixOperLogTableRow(0, type, content, DateTime.Now, user);
            dbLogAccess.saveOper(row);
            ListViewItem item = new ListViewItem(new string[] { row.OperLogTime.ToString(), type.ToString(), content, user });
            if (listView.InvokeRequired)
                listView.BeginInvoke(new MethodInvoker(() => listView.Items.Insert(0, item)));
            else
                listView.Items.Insert(0, item);
        }
    }
}
