using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.BaseLog;

namespace VDevs.Model
{
    /// <summary>
    /// Operation and event history: the operator-log rows of the log engine between two times
    /// (getOperRowsWithTime takes only the time range), newest first, read afresh at each query.
    /// The rows of today are shown on opening.
    /// </summary>
    public class FOperLogHistroy : Form
    {
        private readonly ILogDatabaseEngine engine;
        private readonly DateTimePicker pickerBegin = new DateTimePicker();
        private readonly DateTimePicker pickerEnd = new DateTimePicker();
        private readonly ListView listView = new ListView();

        /// <summary>
        /// The callers pass 1 and an empty string; nothing in the tree says what they select.
        /// </summary>
        public FOperLogHistroy(ILogDatabaseEngine engine, int i, string s)
        {
            this.engine = engine;
            Text = ClsLanguageExmp.formGet("操作/事件日志");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(900, 500);

            Panel panelFilter = new Panel();
            panelFilter.Dock = DockStyle.Top;
            panelFilter.Height = 40;
            pickerBegin.Format = pickerEnd.Format = DateTimePickerFormat.Custom;
            pickerBegin.CustomFormat = pickerEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            pickerBegin.Name = "pickerBegin";
            pickerBegin.Value = DateTime.Today;
            pickerEnd.Value = DateTime.Today.AddDays(1);
            Label labelBegin = new Label();
            labelBegin.Text = ClsLanguageExmp.formGet("开始");
            labelBegin.TextAlign = ContentAlignment.MiddleRight;
            labelBegin.SetBounds(0, 10, 60, 23);
            pickerBegin.SetBounds(66, 10, 160, 23);
            Label labelEnd = new Label();
            labelEnd.Text = ClsLanguageExmp.formGet("结束");
            labelEnd.TextAlign = ContentAlignment.MiddleRight;
            labelEnd.SetBounds(232, 10, 60, 23);
            pickerEnd.SetBounds(298, 10, 160, 23);
            Button buttonQuery = new Button();
            buttonQuery.Name = "buttonQuery";
            buttonQuery.Text = ClsLanguageExmp.formGet("查找");
            buttonQuery.SetBounds(470, 10, 75, 23);
            buttonQuery.Click += buttonQuery_Click;
            panelFilter.Controls.AddRange(new Control[] { labelBegin, pickerBegin, labelEnd, pickerEnd, buttonQuery });

            listView.Name = "listView";
            listView.Dock = DockStyle.Fill;
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.GridLines = true;
            listView.Columns.Add("ID", 60);
            listView.Columns.Add(ClsLanguageExmp.viewGet("级别"), 50);
            listView.Columns.Add(ClsLanguageExmp.viewGet("类型"), 110);
            listView.Columns.Add(ClsLanguageExmp.viewGet("内容"), 380);
            listView.Columns.Add(ClsLanguageExmp.viewGet("发生时间"), 150);
            listView.Columns.Add(ClsLanguageExmp.isEn ? "User" : "用户", 100);
            Controls.Add(listView);
            Controls.Add(panelFilter);
            buttonQuery_Click(this, EventArgs.Empty);
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            // The operator log is written by DBLogAccess on its own connection; getLogDataSet
            // reloads the engine's in-memory tables from the file so the rows of this run show.
            engine.getLogDataSet();
            List<NlogType.dranorixOperLogTableRow> rows = engine.getOperRowsWithTime(pickerBegin.Value, pickerEnd.Value);
            // The Access engine gives the newest first, the MySQL engine the oldest first.
            rows.Sort((x, y) => y.OperLogTime.CompareTo(x.OperLogTime));
            foreach (NlogType.dranorixOperLogTableRow row in rows)
            {
                ListViewItem item = new ListViewItem(new string[] { row.OperLogID.ToString(), row.OperLogTypeLevel.ToString(),
                    NlogType.getOPString(row.OperLogType), row.OperLogContent, row.OperLogTime.ToString("yyyy-MM-dd HH:mm:ss"), row.OperLogUser });
                item.Tag = row;
                listView.Items.Add(item);
            }
            listView.EndUpdate();
        }
    }
}
