using System;
using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.BaseLog;
using quarania.solviza.log;

namespace VDevs.Model
{
    /// <summary>
    /// Alarm history: the alarm rows of the log engine between two times, filtered as the
    /// engine's getTrapRowsWithTime takes them (device address, level, type, handling status,
    /// part of the device name), shown in a CViewTrapLog. The rows of today are shown on opening.
    /// </summary>
    public class FLogHistroy : Form
    {
        private readonly ILogDatabaseEngine engine;
        private readonly DateTimePicker pickerBegin = new DateTimePicker();
        private readonly DateTimePicker pickerEnd = new DateTimePicker();
        private readonly TextBox textBoxIP = new TextBox();
        private readonly TextBox textBoxName = new TextBox();
        private readonly ComboBox comboLevel = new ComboBox();
        private readonly ComboBox comboType = new ComboBox();
        private readonly ComboBox comboStatus = new ComboBox();
        private readonly CViewTrapLog viewTrapLog = new CViewTrapLog();

        // The values getTrapRowsWithTime takes for the items of the level and type boxes.
        private static readonly int[] levels = { 99, 0, 1, 2 };

        /// <summary>
        /// The callers pass false for b; nothing in the tree says what it selects.
        /// </summary>
        public FLogHistroy(ILogDatabaseEngine engine, bool b)
        {
            this.engine = engine;
            Text = ClsLanguageExmp.formGet("告警日志");
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(1000, 560);

            Panel panelFilter = new Panel();
            panelFilter.Dock = DockStyle.Top;
            panelFilter.Height = 72;
            pickerBegin.Format = pickerEnd.Format = DateTimePickerFormat.Custom;
            pickerBegin.CustomFormat = pickerEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            pickerBegin.Value = DateTime.Today;
            pickerEnd.Value = DateTime.Today.AddDays(1);
            comboLevel.DropDownStyle = comboType.DropDownStyle = comboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            comboLevel.Items.AddRange(new object[] { ClsLanguageExmp.commonGet("所有"), ClsLanguageExmp.commonGet("普通信息"), ClsLanguageExmp.commonGet("重要告警"), ClsLanguageExmp.commonGet("紧急告警") });
            // Type 1 is every alarm but IFE, type 2 IFE only (LogDatabaseEngine.passType).
            comboType.Items.AddRange(new object[] { ClsLanguageExmp.commonGet("所有"), "Trap", "IFE" });
            // Status 1 is handled, 2 open (LogDatabaseEngine.passStatus).
            comboStatus.Items.AddRange(new object[] { ClsLanguageExmp.commonGet("所有"), ClsLanguageExmp.commonGet("已处理"), ClsLanguageExmp.commonGet("未处理") });
            comboLevel.SelectedIndex = comboType.SelectedIndex = comboStatus.SelectedIndex = 0;
            comboLevel.Name = "comboLevel";
            textBoxIP.Name = "textBoxIP";
            textBoxName.Name = "textBoxName";
            Button buttonQuery = new Button();
            buttonQuery.Name = "buttonQuery";
            buttonQuery.Text = ClsLanguageExmp.formGet("查找");
            buttonQuery.Click += buttonQuery_Click;

            addRow(panelFilter, 10, new Control[] { label(ClsLanguageExmp.formGet("开始")), pickerBegin, label(ClsLanguageExmp.formGet("结束")), pickerEnd, label(ClsLanguageExmp.viewGet("IP地址")), textBoxIP });
            addRow(panelFilter, 40, new Control[] { label(ClsLanguageExmp.viewGet("级别")), comboLevel, label(ClsLanguageExmp.viewGet("类型")), comboType, label(ClsLanguageExmp.isEn ? "Status" : "状态"), comboStatus, label(ClsLanguageExmp.isEn ? "Name" : "设备名"), textBoxName, buttonQuery });

            viewTrapLog.Dock = DockStyle.Fill;
            Controls.Add(viewTrapLog);
            Controls.Add(panelFilter);
            buttonQuery_Click(this, EventArgs.Empty);
        }

        private static Label label(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.TextAlign = ContentAlignment.MiddleRight;
            l.Width = 60;
            return l;
        }

        // Lays the controls out left to right on one line of the filter panel.
        private static void addRow(Panel panel, int top, Control[] controls)
        {
            int left = 0;
            foreach (Control c in controls)
            {
                if (!(c is Label) && !(c is Button)) c.Width = c is DateTimePicker ? 160 : 100;
                c.SetBounds(left, top, c.Width, 23);
                left += c.Width + 6;
                panel.Controls.Add(c);
            }
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            viewTrapLog.clearCotent();
            viewTrapLog.appendRows(engine.getTrapRowsWithTime(pickerBegin.Value, pickerEnd.Value, textBoxIP.Text.Trim(),
                levels[comboLevel.SelectedIndex], comboType.SelectedIndex, comboStatus.SelectedIndex, textBoxName.Text.Trim()));
        }
    }
}
