using System.Windows.Forms;
using quarania.solviza.BaseLog;

namespace alarmLog
{
    /// <summary>
    /// The alarms of one area in a window of their own, shown in a CViewParamsLog.
    /// </summary>
    public class FAreaTraps : Form
    {
        private CViewParamsLog view;

        public FAreaTraps()
        {
            this.view = new CViewParamsLog(this);
            this.view.Dock = DockStyle.Fill;
        }

        public void appendnewTrapLogRow(NlogType.dranorixTrapLogTableRow row)
        {
            this.view.appendnewTrapLogRow(row);
        }

        public void deleteAllItems()
        {
            this.view.clearCotent();
        }
    }
}
