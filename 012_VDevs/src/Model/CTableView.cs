/*
 * Extends ListView into a grid of cells addressed by column and row, which it grows on demand when
 * text or tags are written and which it fills from SNMP table reads. Each column header's Tag
 * holds a VariableSnmpVar that gives the column's MIB OID and display formatting. The fetch
 * methods build one request binding per column in a range and send it through the static pduSever
 * or through a row-by-row GET loop. They then check that the reply is a full rows-by-columns block
 * and write each cell's text and SnmpVarBind tag. Mouse-down records the clicked cell, which owner
 * drawing outlines and item activation reports through GridCellDoubleClick, while cell writes and
 * reads lock on the control itself so a repaint does not meet the item collection mid-change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Collections;
using quarania.solviza.common;
using adventnet.snmp.snmp2;

namespace VDevs.Model
{
    /// <summary>
    /// 类似DataGridView;隐藏了一些成员,重新定义了单元格双击
    /// </summary>
    public class CTableView : ListView
    {
        #region Message----private------------
        /// <summary>
        /// Shared by every instance; all network fetch methods send through it, so it must be
        /// assigned before any of them is called.
        /// </summary>
        public static pduItfc.PduSevr pduSever;
        #endregion

        #region internal delegate
        /// <summary>
        /// Receives the clicked sub-item with its column and row index, as recorded by the last
        /// mouse-down.
        /// </summary>
        public delegate void GridCellDoubleClickHandler(ListViewItem.ListViewSubItem subitem, int col, int row);
        #endregion
        #region event GridCellDoubleClick
        public event GridCellDoubleClickHandler GridCellDoubleClick;
        #endregion
        #region event OnGridCellDoubleClick
        /// <summary>
        /// Raises GridCellDoubleClick only when a handler is attached.
        /// </summary>
        protected virtual void OnGridCellDoubleClick(ListViewItem.ListViewSubItem subitem, int col, int row)
        {
            if (GridCellDoubleClick != null)
                GridCellDoubleClick(subitem, col, row);
        }
        #endregion

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 用于指示UserComponentInit已执行
        /// </summary>
        private bool isUserInitOk = false;
        private object thisLocker = new object();

        /// <summary>
        /// 当前焦点所在的子行
        /// </summary>
        ListViewItem.ListViewSubItem _FocusSubItem = null;

        /// <summary>
        /// Cell hit by the last mouse-down, or null when that press missed every cell; it is drawn
        /// with a blue outline and reported on item activation.
        /// </summary>
        public ListViewItem.ListViewSubItem FocusSubItem
        {
            get { return _FocusSubItem; }
        }

        /// <summary>
        /// Sorter found in ListViewItemSorter when the control initialised;
        /// UseUserTableRowSorter(false) puts it back.
        /// </summary>
        System.Collections.IComparer _DefaultItemSorter;
        /// <summary>
        /// Column of the last hit cell; a press that misses leaves it unchanged, so it only means
        /// something while FocusSubItem is non-null.
        /// </summary>
        int _SubItemCol = -1;
        public int SubItemCol
        {
            get { return _SubItemCol; }
        }

        /// <summary>
        /// Row of the last item under the mouse; it is set even when no sub-item of that row was
        /// hit.
        /// </summary>
        int _SubItemRow = -1;
        public int SubItemRow
        {
            get { return _SubItemRow; }
        }

        /// <summary>
        /// 控制IterComparer为DefaultItemSorter
        /// DefaultItemSorter为ListView的自带排序子进程
        /// </summary>
        public System.Collections.IComparer DefaultItemSorter
        {
            get { return _DefaultItemSorter; }
        }

        /// <summary>
        /// Column sorter driven by header clicks; sorting only uses it after
        /// UseUserTableRowSorter(true) installs it.
        /// </summary>
        CUserTableRowSorter _UserTableRowSorter;
        public CUserTableRowSorter UserTableRowSorter
        {
            get { return _UserTableRowSorter; }
        }

        /// <summary>
        /// 公开构造函数
        /// </summary>
        public CTableView()
        {
            InitializeComponent();

            // isUserInitOk is set by UserComponentInit through InitializeComponent, so this dialog
            // appears only if that chain did not run.
            if (!isUserInitOk)
                MessageBox.Show("未调用UserComponentInit()", "设计错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// 在指定的组件集合里创建实例
        /// </summary>
        /// <param name="container"></param>
        public CTableView(IContainer container)
        {
            // Registers the control with the container, so disposing the container also disposes
            // this control.
            container.Add(this);
            InitializeComponent();

            if (!isUserInitOk)
                MessageBox.Show("未调用UserComponentInit()", "设计错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }


        private void UserComponentInit()
        {
            // Captures whatever sorter is present before anything is assigned here, so it can be
            // restored later.
            this._DefaultItemSorter = this.ListViewItemSorter;
            _UserTableRowSorter = new CUserTableRowSorter();
            VirtualMode = false;
            AllowColumnReorder = false;
            FullRowSelect = true;
            // Owner drawing routes every cell through OnDrawSubItem and every header through
            // OnDrawColumnHeader.
            OwnerDraw = true;
            this.GridLines = true;
            // Double buffering, with all painting done in WM_PAINT, reduces flicker when many
            // cells are rewritten.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UseCompatibleStateImageBehavior = false;
            // Sub-items, and so the grid itself, are only shown in Details view.
            this.View = View.Details;
            this.UpdateStyles();

            isUserInitOk = true;

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // Headers keep the system look; only cells are custom-drawn.
            e.DrawDefault = true;

        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            //背景色
            using (SolidBrush brush = new SolidBrush(e.SubItem.BackColor))
            {
                // Paints the cell's own BackColor first so the outline and text go on top.
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            if (e.SubItem.Equals(this.FocusSubItem))
            {
                // Shrinks the cell by one pixel on each side and lifts it one pixel, keeping the
                // outline inside the grid lines; e.g. bounds (10,20,100,18) become (11,21,98,16)
                // and then (11,20,98,16).
                Rectangle rect = Rectangle.Inflate(e.Bounds, -1, -1);
                rect.Y -= 1;
                e.Graphics.DrawRectangle(Pens.Blue, rect);
            }

            //文本
            e.DrawText();
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            // Only a shrink to 40 pixels or less is caught, e.g. dragging a 100-pixel column to
            // 30; it pins NewWidth at 40 and cancels the change. Widening, and shrinks that stay
            // above 40, pass through.
            if (e.NewWidth < Columns[e.ColumnIndex].Width && e.NewWidth <= 40)
            {
                e.NewWidth = 40;
                e.Cancel = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Records the cell under the pointer so that drawing, activation and the double-click
            // event all work from the same position.
            ListViewItem item = GetItemAt(e.X, e.Y);
            if (item != null)
            {
                this._SubItemRow = item.Index;
                // Scans from the last sub-item down, so later columns are tried before column 0,
                // whose bounds in a ListView can cover the whole row.
                for (int i = item.SubItems.Count - 1; i >= 0; --i)
                {
                    ListViewItem.ListViewSubItem subitem = item.SubItems[i];
                    if (subitem.Bounds.Contains(e.X, e.Y))
                    {
                        _FocusSubItem = subitem;
                        _SubItemCol = i;

                        // Redraws the clicked row so the new focus outline appears.
                        this.Invalidate(item.Bounds);

                        return;
                    }
                }
            }
            //没找到
            _FocusSubItem = null;
            return;
        }

        protected override void OnItemActivate(EventArgs e)
        {
            // Activation reports the cell picked by the preceding mouse-down; if that press hit no
            // cell, nothing is raised.
            if (this.FocusSubItem != null)
            {
                OnGridCellDoubleClick(this.FocusSubItem, SubItemCol, SubItemRow);
            }
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Each header click flips the order, also when it moves to another column, so the
            // previous direction carries over.
            UserTableRowSorter.ColumnIndex = e.Column;
            UserTableRowSorter.Descend = !UserTableRowSorter.Descend;

            // Sort uses whatever ListViewItemSorter is installed, so the column and direction set
            // above only matter once UseUserTableRowSorter(true) has run.
            this.Sort();
        }

        /// <summary>
        /// Column-first indexer that returns null instead of throwing when the row or column lies
        /// past the end; e.g. on a 3-row table [0,3] is null. The lock is reentrant for the same
        /// thread, so callers already holding lock(this) can use it.
        /// </summary>
        public ListViewItem.ListViewSubItem this[int col, int row]
        {
            get
            {
                lock (this)
                {
                    if (this.Items.Count <= row)
                        return null;

                    ListViewItem item = this.Items[row];
                    if (item.SubItems.Count <= col)
                        return null;
                    return item.SubItems[col];
                }
            }
        }

        /// <summary>
        /// 清空网格不影响Tag和HeaderTag
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="taginfo"></param>
        public void SetGridCellTag(int col, int row, SnmpVarBind taginfo)
        {
            // A cell that does not exist yet is first created with empty text, padding any missing
            // rows and columns, and then tagged.
            ListViewItem.ListViewSubItem subitem = this[col, row];
            if (subitem != null)
            {
                subitem.Tag = taginfo;
            }
            else
            {
                SetGridCellTextWithoutLocker(col, row, string.Empty);

                subitem = this[col, row];
                subitem.Tag = taginfo;
            }
        }
        /// <summary>
        /// 没有找到会返回null
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public VariableSnmpVar GetGridCellTag(int col, int row)
        {
            // Returns the column header's VariableSnmpVar after loading this cell's SnmpVarBind
            // into its CurrentVarBind. Every row of a column shares that one object, so a later
            // call for another row replaces the binding an earlier caller sees.
            ListViewItem.ListViewSubItem subitem = this[col, row];
            if (subitem != null)
            {
                if (Columns.Count <= col)
                    return null;

                // Header tags come from SetColumnHeaderVariableSnmpVar; an untagged column yields
                // null.
                VariableSnmpVar varinfo = (VariableSnmpVar)Columns[col].Tag;
                if (varinfo == null)
                    return null;

                // The cell tag must be a SnmpVarBind, as SetGridCellTag writes, or null; a
                // VariableSnmpVar stored by SetTableCellTag fails this cast.
                varinfo.CurrentVarBind = (SnmpVarBind)subitem.Tag;

                return varinfo;
            }
            else
                return null;
        }
        /// <summary>
        /// 没有找到返回空字符串
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public string GetGridCellText(int col, int row)
        {
            ListViewItem.ListViewSubItem subitem = this[col, row];
            if (subitem == null)
                return string.Empty;
            else
                return subitem.Text;
        }

        /// <summary>
        /// 清空网格tag不一定为标记为null
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="text"></param>
        public void SetGridCellText(int col, int row, string text)
        {
            // Layout stays suspended for the whole padding pass, so adding many rows does not
            // re-layout after each one.
            this.SuspendLayout();

            //此过程需要加互斥锁,防止重绘时从集合中取数据导致集合操作异常
            //尤其是删除行
            lock (this)
            {
                //补足Items
                while (Items.Count <= row)
                {
                    Items.Add(new ListViewItem(string.Empty));
                }

                ListViewItem item = Items[row];
                //补足SuItems
                while (item.SubItems.Count <= col)
                {
                    // A new row starts with one sub-item, so writing column 3 into a fresh row
                    // adds sub-items 1 to 3.
                    item.SubItems.Add(string.Empty);
                }
                // Only a changed text is assigned, so a refresh with identical values leaves the
                // cell untouched.
                if (!item.SubItems[col].Text.Equals(text))
					item.SubItems[col].Text = text;

            }
            this.ResumeLayout();
        }

        /// <summary>
        /// 删除之后的所有行
        /// </summary>
        /// <param name="row"></param>
        public void DeleteAllBelowRows(int row)
        {
            // The given row is itself removed; e.g. row 2 on a 5-row table leaves rows 0 and 1. A
            // row at or past the count does nothing.
            if (Items.Count <= row)
                return;

            this.SuspendLayout();

            lock (this)
            {
                // Removing at the same index each time lets the following rows shift down into it
                // until the table is short enough.
                while (Items.Count > row)
                    Items.RemoveAt(row);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// 清空网格不影响Tag和HeaderTag
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="taginfo"></param>
        public void SetTableCellTag(int col, int row, VariableSnmpVar taginfo)
        {
            // Stores the column's VariableSnmpVar description directly on the cell, a different
            // tag kind from SetGridCellTag's; GetTableCellTag reads it back, and the two kinds
            // must not be mixed on one cell.
            ListViewItem.ListViewSubItem subitem = this[col, row];
            if (subitem != null)
            {
                subitem.Tag = taginfo;
            }
            else
            {
                // Uses the locking text setter to create the missing cell before tagging it.
                SetGridCellText(col, row, string.Empty);

                subitem = this[col, row];
                subitem.Tag = taginfo;
            }
        }

        /// <summary>
        /// 没有找到会返回null
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public VariableSnmpVar GetTableCellTag(int col, int row)
        {
            ListViewItem.ListViewSubItem subitem = this[col, row];
            if (subitem != null)
            {
                // Also returns null when the cell lies past the declared header columns, even if
                // the sub-item exists.
                if (Columns.Count <= col)
                    return null;

                VariableSnmpVar varinfo = (VariableSnmpVar)subitem.Tag;
                return varinfo;
            }
            else
                return null;
        }

        public VariableSnmpVar SetColumnHeaderVariableSnmpVar(int index, VariableSnmpVar info)
        {
            // An out-of-range index returns null and tags nothing; the fetch methods give up on
            // any range that contains an untagged column.
            if (Columns.Count <= index)
            {
                return null;
            }
            Columns[index].Tag = info;
            return info;
        }
        /// <summary>
        /// 更新但不修改成员变量
        /// </summary>
        /// <returns></returns>
        public bool GetCellValuesFromNet(int begincol, int endcol, SnmpPDU outpdu)
        {
            //设计错误就没必要继续了,故返回值仅用于检测通信错误
            if (begincol < 0 || endcol >= Columns.Count)
            {
                // Only network failure shows in the return value: a bad range, an untagged column
                // or a null reply all return true, and false comes only from a reply flagged
                // IsNetErr.
                return true;
            }
            if (begincol > endcol)
            {
                return true;
            }

            // The caller's PDU is reused. Its bindings are replaced by one null-valued binding per
            // column OID, in column order, which fixes the column order of the reply.
            outpdu.VariableBindings.Clear();
            VariableSnmpVar[] varinfos = new VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < varinfos.Length; i++)
            {
                if (Columns[i + begincol].Tag == null)
                {
                    return true;
                }
                varinfos[i] = (VariableSnmpVar)Columns[i + begincol].Tag;
                outpdu.AddNull(varinfos[i].MibDefinedOid);
            }

            // The reply holds its cells row-major: RowNum rows of ColNum cells each.
            SnmpTableInfo result = pduSever.GetMibTableVariables(outpdu);
            if (result == null)
            {
                return true;
            }

            if (result.ColNum != varinfos.Length || result.TableCells.Count <= 0)//ColNum==0时应为通信错误
            {
                return !result.IsNetErr;
            }

            // Rejects a ragged reply; e.g. 2 columns and 3 rows need exactly 6 cells.
            if (result.RowNum * result.ColNum != result.TableCells.Count)
            {
                return !result.IsNetErr;
            }

            // n walks the flat cell list, so cell n lands at row n / ColNum and column begincol +
            // n % ColNum; with 2 columns, n = 5 is row 2, second column.
            int n = 0;
            for (int i = 0; i < result.RowNum; i++)
            {
                for (int j = 0; j < result.ColNum; j++)
                {
                    // The column's VariableSnmpVar formats the text, and the raw binding is then
                    // kept as the tag for later GetGridCellTag calls.
                    SetGridCellText(begincol + j, i, varinfos[j].ToDispString(result.TableCells[n]));
                    SetGridCellTag(begincol + j, i, result.TableCells[n]);
                    n++;
                }
            }

            // Rows beyond RowNum left from an earlier, longer reply stay in place;
            // DeleteAllBelowRows can trim them.
            return !result.IsNetErr;

        }

        /// <summary>
        /// 更新但不修改成员变量
        /// </summary>
        /// <returns></returns>
        public SnmpTableInfo GetSnmpTableInfo(int begincol, int endcol, SnmpPDU outpdu)
        {
            // Every failure returns this fresh, empty SnmpTableInfo instead of null, so callers
            // inspect its contents rather than test for null.
            SnmpTableInfo st = new SnmpTableInfo();
            //设计错误就没必要继续了,故返回值仅用于检测通信错误
            if (begincol < 0 || endcol >= Columns.Count)
            {
                return st;
            }
            if (begincol > endcol)
            {
                return st;
            }

            outpdu.VariableBindings.Clear();
            VariableSnmpVar[] varinfos = new VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < varinfos.Length; i++)
            {
                if (Columns[i + begincol].Tag == null)
                {
                    return st;
                }
                varinfos[i] = (VariableSnmpVar)Columns[i + begincol].Tag;
                outpdu.AddNull(varinfos[i].MibDefinedOid);
            }

            SnmpTableInfo result = pduSever.GetMibTableVariables(outpdu);
            if (result == null)
            {
                return st;
            }

            if (result.ColNum != varinfos.Length || result.TableCells.Count <= 0)//ColNum==0时应为通信错误
            {
                return st;
            }

            if (result.RowNum * result.ColNum != result.TableCells.Count)
            {
                return st;
            }
            // Only a complete rows-by-columns reply is returned, and the grid itself is not
            // written.
            st = result;
            return st;
        }

        /// <summary>
        /// 用于SNMP协议的sequence操作
        /// [在列表视图中显示表格]
        /// </summary>
        /// <param name="begincol"></param>	
        /// <param name="endcol"></param>
        /// <param name="outpdu"></param>
        /// <returns></returns>
        public bool GetCellValuesFromNetForCViewZBLEDFA(int begincol, int endcol, SnmpPDU outpdu)
        {
            //设计错误就没必要继续了,故返回值仅用于检测通信错误
            if (begincol < 0 || endcol >= Columns.Count)
            {
                // Uses the same validation and the same true-for-design-error return as
                // GetCellValuesFromNet.
                return true;
            }
            if (begincol > endcol)
            {
                return true;
            }

            outpdu.VariableBindings.Clear();
            VariableSnmpVar[] varinfos = new VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < varinfos.Length; i++)
            {
                if (Columns[i + begincol].Tag == null)
                {
                    return true;
                }
                varinfos[i] = (VariableSnmpVar)Columns[i + begincol].Tag;
                // Appending ".1" asks directly for row 1 of each column, the first request of the
                // GET loop, which then walks rows .2, .3 and so on.
                outpdu.AddNull(new SnmpOID(varinfos[i].MibDefinedOid.ToString() + ".1"));
            }

            // Uses the row-by-row GET loop instead of pduSever's table read.
            SnmpTableInfo result = GetMibTableVariablesForCViewZBLEDFA(outpdu);
            if (result == null)
            {
                return true;
            }

            if (result.ColNum != varinfos.Length || result.TableCells.Count <= 0)//ColNum==0时应为通信错误
            {
                return !result.IsNetErr;
            }

            if (result.RowNum * result.ColNum != result.TableCells.Count)
            {
                return !result.IsNetErr;
            }

            int n = 0;
            // The whole table is written under one lock, so a repaint never sees it half-updated.
            // Text uses the lock-free setter because the lock is already held, while the indexer
            // inside SetGridCellTag re-enters the same lock.
            lock (this)
            {
                for (int i = 0; i < result.RowNum; i++)
                {
                    for (int j = 0; j < result.ColNum; j++)
                    {
                        SetGridCellTextWithoutLocker(begincol + j, i, varinfos[j].ToDispString(result.TableCells[n]));
                        SetGridCellTag(begincol + j, i, result.TableCells[n]);
                        n++;
                    }
                }
            }
            return !result.IsNetErr;

        }

        /// <summary>
        /// 用于SNMP协议的sequence操作
        /// </summary>
        /// <param name="begincol"></param>
        /// <param name="endcol"></param>
        /// <param name="outpdu"></param>
        /// <param name="row_ItemsString">储存节点的item属性的响应值对应的字符串</param>
        /// <param name="onlineInfor">判断结点是否离线，若离线就不用去设置</param>
        /// <returns></returns>
        public bool GetCellValuesFromNetWithObjectItems(int begincol, int endcol, SnmpPDU outpdu,Hashtable row_ItemsString, List<bool> onlineInfor)
        {
            //设计错误就没必要继续了,故返回值仅用于检测通信错误
            if (begincol < 0 || endcol >= Columns.Count)
            {
                return true;
            }
            if (begincol > endcol)
            {
                return true;
            }

            outpdu.VariableBindings.Clear();
            VariableSnmpVar[] varinfos = new VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < varinfos.Length; i++)
            {
                if (Columns[i + begincol].Tag == null)
                {
                    return true;
                }
                varinfos[i] = (VariableSnmpVar)Columns[i + begincol].Tag;
                outpdu.AddNull(varinfos[i].MibDefinedOid);
            }

            SnmpTableInfo result = pduSever.GetMibTableVariables(outpdu);
            if (result == null)
            {
                return true;
            }

            if (result.ColNum != varinfos.Length || result.TableCells.Count <= 0)//ColNum==0时应为通信错误
            {
                return !result.IsNetErr;
            }

            if (result.RowNum * result.ColNum != result.TableCells.Count)
            {
                return !result.IsNetErr;
            }

            // A row is skipped while its onlineInfor flag is false, so onlineInfor needs at least
            // RowNum entries, one per reply row.
            int n = 0;
            for (int i = 0; i < result.RowNum; i++)
            {
                // Pauses 10 ms per row and again before each cell write, so a large table takes
                // proportionally longer to fill.
                Thread.Sleep(10);
                if (onlineInfor[i])
                {
                    for (int j = 0; j < result.ColNum; j++)
                    {
                        // row_ItemsString maps an absolute column index to an array of display
                        // strings for enumerated values.
                        if (row_ItemsString.Contains(begincol + j))
                        { 
                            string[] items =(string[])row_ItemsString[begincol+j];
                            // The binding's value must unbox to int and is used as an array index;
                            // e.g. a value of 2 shows items[2], so it must lie within the array.
                            int id=(int)result.TableCells[n].Variable.ToValue();
                            Thread.Sleep(10);
                            SetGridCellText(begincol + j, i, items[id]);
                        }
                        else
                        { 
                            string curVa=varinfos[j].ToDispString(result.TableCells[n]);
                            Thread.Sleep(10);
                            SetGridCellText(begincol + j, i, curVa);
                        }
                   
                        SetGridCellTag(begincol + j, i, result.TableCells[n]);
                        n++;
                    }
                }
            }

            return !result.IsNetErr;

        }
        /// <summary>
        /// 更新網絡處理數據發生変化的綁定器
        /// [用于天调数据接收表格中的接收方式]
        /// </summary>
        /// <param name="begincol"></param>
        /// <param name="endcol"></param>
        /// <param name="outpdu"></param>
        /// <returns></returns>
        public bool GetCellValuesFromNetForlytbRecv(int begincol, int endcol, SnmpPDU outpdu)
        {
            //设计错误就没必要继续了,故返回值仅用于检测通信错误
            if (begincol < 0 || endcol >= Columns.Count)
            {
                return true;
            }
            if (begincol > endcol)
            {
                return true;
            }

            outpdu.VariableBindings.Clear();
            VariableSnmpVar[] varinfos = new VariableSnmpVar[endcol - begincol + 1];
            for (int i = 0; i < varinfos.Length; i++)
            {
                if (Columns[i + begincol].Tag == null)
                {
                    return true;
                }
                varinfos[i] = (VariableSnmpVar)Columns[i + begincol].Tag;
                outpdu.AddNull(varinfos[i].MibDefinedOid);
            }

            SnmpTableInfo result = pduSever.GetMibTableVariables(outpdu);
            if (result == null)
            {
                return true;
            }

            if (result.ColNum != varinfos.Length || result.TableCells.Count <= 0)//ColNum==0时应为通信错误
            {
                return !result.IsNetErr;
            }

            if (result.RowNum * result.ColNum != result.TableCells.Count)
            {
                return !result.IsNetErr;
            }

            int n = 0;
            for (int i = 0; i < result.RowNum; i++)
            {
                for (int j = 0; j < result.ColNum; j++)
                {
                    string reString = varinfos[j].ToDispString(result.TableCells[n]);
                    // Column 2 of the grid, counted from 0 across all columns rather than from
                    // begincol, shows 允许 when its display value is "1" and 禁止 otherwise; every
                    // other column shows the formatted value.
                    if (begincol + j == 2)
                    {
                        if (reString.Equals("1"))
                        {
                            reString = "允许";
                        }
                        else
                        {
                            reString = "禁止";
                        }
                        SetGridCellText(begincol + j, i, reString);
                    }
                    else
                    {
                        SetGridCellText(begincol + j, i, reString);
                    }


                    SetGridCellTag(begincol + j, i, result.TableCells[n]);
                    n++;
                }
            }

            return !result.IsNetErr;

        }

		/// <summary>
		/// 用于SNMP协议的sequence操作
		/// [获取列表视图中的表格]
		/// </summary>
        /// <param name="outpdu"></param>
		/// <returns></returns>
        public SnmpTableInfo GetMibTableVariablesForCViewZBLEDFA(SnmpPDU outpdu)
        {
            // Walks a table with plain GETs, one request per row, and collects the replies in the
            // same row-major layout that pduSever's table read uses.
            SnmpTableInfo result = new SnmpTableInfo();
            // An empty request yields an empty result that is not flagged as a network error.
            if (outpdu.VariableBindings.Count <= 0)
            {
                return result;
            }

            // The first request fixes the column count, and each reply must return exactly that
            // many bindings.
            result.ColNum = outpdu.VariableBindings.Count;
            outpdu.Command = SnmpAPI.GET_REQ_MSG;

            int count = 1;
            while (true)
            {
                outpdu.Reqid = 0;
                SnmpPDU response = pduSever.SyncSendSnmpPdu(outpdu);
                // Besides an OID that cannot be split, a missing reply is the only case flagged as
                // a network error.
                if (response == null)
                {
                    result.IsNetErr = true;
                    break;
                }
                // A reply of another size or with an error status ends the walk without an error
                // flag, which is how the loop stops after the last row.
                if (response.VariableBindings.Count != result.ColNum
                    || response.Errstat != SnmpAPI.NOERROR)
                {
                    break;//正常应该会在此退出循环
                }
                for (int i = 0; i < response.VariableBindings.Count; i++)
                {
                    result.TableCells.Add(response.GetVariableBinding(i));
                }
                // Each accepted reply adds one row, keeping RowNum * ColNum equal to the cell
                // count.
                result.RowNum++;

                count++;
                // outpdu is rebuilt in place, so after the call it holds the request for the first
                // row that was not returned.
                outpdu.VariableBindings.Clear();
                for (int i = 0; i < result.ColNum; i++)
                {
                    try
                    {
                        // The last arc of each returned OID is replaced by the next row
                        // number, so "x.1" becomes "x.2" when count is 2.
                        string postion = response.GetVariableBinding(i).ObjectID.ToString().Substring(0, response.GetVariableBinding(i).ObjectID.ToString().LastIndexOf('.') + 1);
                        outpdu.AddNull(new SnmpOID(postion + count.ToString()));    //下一行
                    }
                    catch (Exception)
                    {
                        // An OID that cannot be split sets IsNetErr and stops rebuilding this
                        // request.
                        result.IsNetErr = true;
                        break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 变更排序方式，列表标题排序
        /// </summary>
        /// <param name="ok"></param>
        public void UseUserTableRowSorter(bool ok)
        {
            // Swaps the sorter under the same lock as cell writes, so it is not replaced while a
            // locked cell update is running.
            lock (this)
            {
                if (ok)
                {
                    this.ListViewItemSorter = this.UserTableRowSorter;
                }
                else
                {
                    this.ListViewItemSorter = DefaultItemSorter;
                }
            }
        }
        #region 挑战者领域
        /// <summary>
        /// Disposes the components container before the ListView itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs UserComponentInit, which is what sets isUserInitOk for the constructor check.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UserComponentInit();
        }

        #endregion

        #region misc

        /// <summary>
        /// Pads like SetGridCellText but takes no lock, does not suspend layout and always writes
        /// the text. GetCellValuesFromNetForCViewZBLEDFA calls it while holding lock(this), and
        /// SetGridCellTag calls it without one.
        /// </summary>
        public void SetGridCellTextWithoutLocker(int col, int row, string text)
        {
            while (Items.Count <= row)
            {
                Items.Add(new ListViewItem(string.Empty));
            }

            ListViewItem item = Items[row];
            while (item.SubItems.Count <= col)
            {
                item.SubItems.Add(string.Empty);
            }

            item.SubItems[col].Text = text;
        }
        #endregion

        /// <summary>
        /// 内联缺省
        /// </summary>
        public class CUserTableRowSorter : System.Collections.IComparer
        {
            /// <summary>
            /// Index of the compared column, set by each header click.
            /// </summary>
            int _ColumnIndex;
            bool _Descend;

            public int ColumnIndex
            {
                get { return _ColumnIndex; }
                set { _ColumnIndex = value; }
            }

            public bool Descend
            {
                get { return _Descend; }
                set { _Descend = value; }
            }

            /// <summary>
            /// The default is column 0 with Descend true, so the first header click, which flips
            /// Descend, sorts ascending.
            /// </summary>
            public CUserTableRowSorter()
            {
                ColumnIndex = 0;
                Descend = true;
            }

            public CUserTableRowSorter(int colindex, bool desc)
            {
                ColumnIndex = colindex;
                Descend = desc;
            }
            /// <summary>
            /// 某一列从大到小
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(ListViewItem x, ListViewItem y)
            {
                // Rows without the sort column compare equal to anything, so their position is
                // left to the sort.
                if (ColumnIndex >= x.SubItems.Count || ColumnIndex >= y.SubItems.Count)
                    return 0;

                // Compares text, not numbers: "10" sorts before "9" in ascending order.
                int result = String.Compare(x.SubItems[ColumnIndex].Text, y.SubItems[ColumnIndex].Text);

                // Negating reverses the order; e.g. a result of -1 for "a" against "b" becomes 1.
                if (Descend)
                    return -result;
                return result;
            }

            /// <summary>
            /// Non-generic IComparer entry used by ListView; both arguments must be ListViewItems.
            /// </summary>
            public int Compare(object x, object y)
            {
                return this.Compare((ListViewItem)x, (ListViewItem)y);
            }

        }

    }

}
