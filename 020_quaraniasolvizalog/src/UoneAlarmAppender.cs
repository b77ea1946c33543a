using System.Drawing;
using System.Windows.Forms;
using quarania.solviza.common;
using quarania.solviza.BaseLog;

namespace quarania.solviza.log
{
    /// <summary>
    /// The detail page of one alarm row: each field of the row on a line of its own.
    /// </summary>
    public class UoneAlarmAppender : UserControl
    {
        public UoneAlarmAppender(NlogType.dranorixTrapLogTableRow row)
        {
            this.Dock = DockStyle.Fill;
            ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            list.Columns.Add(ClsLanguageExmp.viewGet("名称"), 120);
            list.Columns.Add(ClsLanguageExmp.viewGet("值"), 440);
            string[,] fields = {
                { "ID", row.TrapLogID.ToString() },
                { "级别", NlogType.getAlarmString(row.TrapLogType) },
                { "来源", row.TrapDevAddress },
                { "路径", row.neName },
                { "类型", row.TrapLogType.ToString() },
                { "内容", row.content },
                { "参数名", row.parmName },
                { "参数值", row.paramValue },
                { "发生时间", row.TrapLogTime.ToString("yyyy-MM-dd HH:mm:ss") },
                { "处理意见", row.TrapTreatMent },
                { "确认时间|消失时间", row.isTreated },
            };
            for (int i = 0; i < fields.GetLength(0); i++)
                list.Items.Add(new ListViewItem(new string[] { ClsLanguageExmp.viewGet(fields[i, 0]), fields[i, 1] }));
            this.Controls.Add(list);
        }
    }

    /// <summary>
    /// The view's images; the image files are not in the tree, so each is a blank placeholder.
    /// </summary>
    internal static class Resource1
    {
        internal static Bitmap detail { get { return new Bitmap(16, 16); } }
    }
}
