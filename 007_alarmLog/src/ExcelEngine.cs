using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using quarania.solviza.BaseLog;

namespace Excel
{
    /// <summary>
    /// Writes a list view as an Excel 97-2003 (.xls) sheet through NPOI.
    /// </summary>
    public static class ExcelEngine
    {
        /// <summary>
        /// The column headers make the first row, each item (with its sub-items) one row after it,
        /// as the view shows them. rows is the list behind the view; the items already carry its text.
        /// </summary>
        public static void WriteExcel(string fileName, ListView listView, List<NlogType.dranorixTrapLogTableRow> rows)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            int r = 0;
            if (listView.Columns.Count > 0)
            {
                IRow header = sheet.CreateRow(r++);
                for (int c = 0; c < listView.Columns.Count; c++)
                    header.CreateCell(c).SetCellValue(listView.Columns[c].Text);
            }
            foreach (ListViewItem item in listView.Items)
            {
                IRow row = sheet.CreateRow(r++);
                for (int c = 0; c < item.SubItems.Count; c++)
                    row.CreateCell(c).SetCellValue(item.SubItems[c].Text);
            }
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                book.Write(fs);
        }
    }
}
