/*
 * Extends the WinForms ListView into an owner-drawn details grid whose cells are addressed as
 * [col, row], are created on demand when written, and carry an SNMP variable binding in each
 * cell's Tag. Each column header holds a VariableSnmpVar descriptor in its Tag. refillTableData
 * reads those descriptors, formats each cell of a row-major SnmpTableInfo through them, and writes
 * the text and binding with SetGridCellText and SetGridCellTag. GetGridCellTag later pairs a
 * cell's binding with its column descriptor. A mouse press records the focused cell, which is
 * drawn with a blue outline and raised through GridCellDoubleClick when the item is activated. A
 * header click flips the nested sorter's direction and re-sorts; that sorter only governs the
 * order once UseUserTableRowSorter(true) has installed it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using adventnet.snmp.snmp2;
using quarania.solviza.common;

namespace quarania.solviza.devBase
{

    /// <summary>
    /// 用户定义的参数修改表格.
    /// </summary>
    public class CompntParamTable : ListView
    {
        #region 变量声明

        /// <summary>
        /// 字段变量声明
        /// </summary>
        private System.Windows.Forms.ListViewItem.ListViewSubItem _FocusSubItem;
        /// <summary>
        /// Saved in UserComponentInit before any other setup, so UseUserTableRowSorter(false) can
        /// restore whatever sorter the ListView started with.
        /// </summary>
        private IComparer _DefaultItemSorter;
        /// <summary>
        /// Set only at the end of UserComponentInit; both constructors show an error box if it is
        /// still false after InitializeComponent.
        /// </summary>
        private bool isUserInitOk;
        /// <summary>
        /// Column index of the focused cell, set by OnMouseDown; a press that hits no subitem
        /// leaves it at its previous value.
        /// </summary>
        private int _SubItemCol;
        /// <summary>
        /// Set whenever a press lands on an item, even when no subitem's bounds contain the point.
        /// </summary>
        private int _SubItemRow;
        /// <summary>
        /// Created once in UserComponentInit. OnColumnClick changes its column and direction, but
        /// it orders rows only while it is the ListViewItemSorter.
        /// </summary>
        private CUserTableRowSorter _UserTableRowSorter;

        /// <summary>
        /// 使用VS生成器自动生成的部分变量声明
        /// </summary>
        private System.ComponentModel.IContainer components;


        #endregion

        #region 属性定义
        /// <summary>
        /// 获取选中的表格项
        /// </summary>
        public System.Windows.Forms.ListViewItem.ListViewSubItem FocusSubItem
        {
            get { return _FocusSubItem; }
        }

        /// <summary>
        /// 表格项双击事件
        /// </summary>
        public event GridCellDoubleClickHandler GridCellDoubleClick;



        /// <summary>
        /// 获取选中项的列索引
        /// </summary>
        public int SubItemCol
        {
            get { return _SubItemCol; }
        }

        /// <summary>
        /// 获取选中项的行索引
        /// </summary>
        public int SubItemRow
        {
            get { return _SubItemRow; }
        }

        /// <summary>
        /// 表格原先的默认排序器
        /// </summary>
        public IComparer DefaultItemSorter
        {
            get { return _DefaultItemSorter; }
        }

        /// <summary>
        /// 获取用户排序器UserTableRowSorter
        /// </summary>
        public CUserTableRowSorter UserTableRowSorter
        {
            get { return _UserTableRowSorter; }
        }
        #endregion

        #region set && get of this[col, row]
        /// <summary>
        /// 返回表格中的项[col, row]
        /// 已修改
        /// </summary>
        public System.Windows.Forms.ListViewItem.ListViewSubItem this[int col, int row]
        {
            // 已修改:使用Get方式定义索引器Item就可以避免在未用new方式创建使用ListViewItem和
            //         ListViewSubItem时产生超出索引范围的编译错误 
            get
            {
                // Locks on the control itself, the same monitor taken by SetGridCellText,
                // DeleteAllBelowRows and UseUserTableRowSorter.
                lock (this)
                {
                    // Out-of-range positions give null instead of throwing; with 3 rows, this[0,
                    // 3] is null. SetGridCellTag and GetGridCellTag rely on that null to tell a
                    // missing cell from an existing one.
                    if (this.Items.Count <= row) return null;
                    ListViewItem item = this.Items[row];
                    if (item.SubItems.Count <= col) return null;
                    return item.SubItems[col];
                }
            }
        }


        #endregion

        #region 公共接口
        /// <summary>
        /// 构造函数
        /// </summary>
        public CompntParamTable()
        {
            // InitializeComponent runs UserComponentInit, which sets isUserInitOk, so the check
            // below only fires if that setup did not finish.
            InitializeComponent();

            if (!isUserInitOk)
            {
                System.Windows.Forms.MessageBox.Show(
                    "call UserComponentInit()!", "Error",
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="container"></param>
        public CompntParamTable(System.ComponentModel.IContainer container)
        {
            // The control is added to the designer container before initialization, so it is
            // disposed together with that container's other components.
            container.Add(this);

            InitializeComponent();

            if (!isUserInitOk)
            {
                System.Windows.Forms.MessageBox.Show(
                    "call UserComponentInit()!", "Error",
                     System.Windows.Forms.MessageBoxButtons.OK,
                     System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        /// <summary>
        /// Saves the stock sorter first, before anything can replace it, then turns the ListView
        /// into an owner-drawn, double-buffered details grid; it must run before the control is
        /// used.
        /// </summary>
        private void UserComponentInit()
        {
            //初始化默认表格排序器
            _DefaultItemSorter = ListViewItemSorter;

            //创建用户定义的表格排序器
            _UserTableRowSorter = new CompntParamTable.CUserTableRowSorter();

            // Virtual mode stays off because SetGridCellText stores every row and subitem directly
            // in Items.
            VirtualMode = false;

            //不允许用户重置列表头顺序
            AllowColumnReorder = false;

            //设置表格整行行选中模式
            FullRowSelect = true;

            //设置不使用系统定义的表格绘制方式,使用用户定义的随后的绘制方式
            OwnerDraw = true;

            //设置带表格线的网格样式
            GridLines = true;

            //设置绘制该控件时消除界面闪烁
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            //不使用列表头样式为Vista
            UseCompatibleStateImageBehavior = false;

            //设置表格控件View显示模式
            View = View.Details;

            //更新绘制风格
            UpdateStyles();

            //设置初始化完成标志
            isUserInitOk = true;
        }

        #region 函数重载

        //OnPaint事件
        protected override void OnPaint(PaintEventArgs e)
        {
            //绘制表格
            base.OnPaint(e);
        }

        //绘制列表头事件
        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            // 已修改:如果不打开此行,会出现在Vista上无法绘制Header的错误, Header绘制为白色
            e.DrawDefault = true;
        }

        /// <summary>
        /// 绘制列表中的子项
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            // 绘制子项
            using (SolidBrush backBrush = new SolidBrush(e.SubItem.BackColor))
            {
                // The background is filled first so the focus outline and the text drawn afterward
                // sit on top of it.
                e.Graphics.FillRectangle(backBrush, e.Bounds);
            }

            // 绘制选中的子项
            if (e.SubItem.Equals(FocusSubItem))
            {
                // Shrinks the bounds by one pixel on each side, then moves the rectangle up one
                // pixel. For example, bounds (10, 20, 100, 18) become (11, 20, 98, 16) before the
                // blue outline is drawn.
                Rectangle rect = Rectangle.Inflate(e.Bounds, -1, -1);
                rect.Y -= 1;
                e.Graphics.DrawRectangle(Pens.Blue, rect);
            }

            //绘制表格默认文本
            e.DrawText();
        }

        /// <summary>
        /// 限制列表中的子项的长度宽度不小于40
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            // Only a shrink to 40 pixels or less is intercepted; growing, or shrinking to a width
            // above 40, passes through. Going from 100 to 30 sets NewWidth to 40 and cancels the
            // event, while going from 100 to 60 returns here.
            if (e.NewWidth >= Columns[e.ColumnIndex].Width || e.NewWidth > 40) return;

            e.NewWidth = 40;
            e.Cancel = true;
        }

        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            //获取鼠标所在的表格项
            System.Windows.Forms.ListViewItem item = GetItemAt(e.X, e.Y);
            // A press on empty space yields no item and falls through to clear the focused cell.
            if (item != null)
            {
                //获取该项的行索引
                _SubItemRow = item.Index;

                //找出该项的子项索引以及设置该项子项为选中子项
                System.Windows.Forms.ListViewItem.ListViewSubItem subItem;
                // Scans backward from the last subitem, so where bounds overlap the later column
                // wins, and column 0 is chosen only when no other subitem contains the point.
                for (int i = item.SubItems.Count - 1; i >= 0; i--)
                {
                    subItem = item.SubItems[i];
                    if (subItem.Bounds.Contains(e.X, e.Y))
                    {
                        _FocusSubItem = subItem;
                        _SubItemCol = i;

                        //刷新表格
                        Invalidate(item.Bounds);
                        // Only the clicked row is invalidated so its outline is repainted;
                        // returning here keeps the new focus from being cleared below.
                        return;
                    }
                }
            }

            //未找到则没有项被选中
            _FocusSubItem = null;
        }

        /// <summary>
        /// 表格行双击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnItemActivate(EventArgs e)
        {
            //调用表格项双击事件
            if (FocusSubItem != null)
                OnGridCellDoubleClick(FocusSubItem, SubItemCol, SubItemRow);
        }

        /// <summary>
        /// 表格列头单击事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            //设置用户定义表格项排序器的列索引
            UserTableRowSorter.ColumnIndex = e.Column;
            //变换用户定义表格项排序器升序/降序
            UserTableRowSorter.Descend = !UserTableRowSorter.Descend;
            //调用排序
            Sort();
        }

        /// <summary>
        /// 表格行双击事件
        /// </summary>
        /// <param name="subitem"></param>
        /// <param name="col"></param>
        /// <param name="row"></param>
        protected virtual void OnGridCellDoubleClick(
            System.Windows.Forms.ListViewItem.ListViewSubItem subitem,
            int col, int row)
        {
            // Raised only when a handler is attached. On the OnItemActivate path, subitem is never
            // null, because that caller checks FocusSubItem first.
            if (GridCellDoubleClick != null)
                GridCellDoubleClick(subitem, col, row);
        }
        #endregion

        #region API
      
        /// <summary>
        /// 设置表格中的项[col, row]的标记信息
        /// 已修改
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="taginfo"></param>
        public void SetGridCellTag(int col, int row, SnmpVarBind taginfo)
        {
            // An existing cell is reused. Otherwise SetGridCellText creates it with empty text,
            // padding any missing rows and columns, and the lookup is repeated so the tag lands on
            // the new cell.
            System.Windows.Forms.ListViewItem.ListViewSubItem item = this[col, row];
            if (item != null)
            {
                item.Tag = taginfo;
                return;
            }

            SetGridCellText(col, row, string.Empty);
            item = this[col, row];
            item.Tag = taginfo;
        }

        /// <summary>
        /// 返回表格中[col, row]项的标记信息
        /// 已修改
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public VariableSnmpVar GetGridCellTag(int col, int row)
        {
            System.Windows.Forms.ListViewItem.ListViewSubItem item = this[col, row];
            if (item != null)
            {
                // The descriptor comes from the column header's Tag, set by
                // SetColumnHeaderVariableTagInfo; a missing header or an untagged column gives
                // null.
                if (Columns.Count <= col) return null;
                VariableSnmpVar ss = (VariableSnmpVar)Columns[col].Tag;
                if (ss == null) return null;
                // The column's single descriptor object is updated in place and returned. Every
                // cell of a column therefore shares it, and each call replaces the CurrentVarBind
                // seen through earlier results. A Tag that is not an SnmpVarBind throws
                // InvalidCastException.
                ss.CurrentVarBind = (SnmpVarBind)item.Tag;
                return ss;
            }
            return null;
        }

        /// <summary>
        /// 返回表格中[col, row]项的文本
        /// 已修改
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public string GetGridCellText(int col, int row)
        {
            System.Windows.Forms.ListViewItem.ListViewSubItem item = this[col, row];
            // Missing cells read as empty text, never null.
            if (item == null) return string.Empty;
            return item.Text;
        }

        /// <summary>
        /// 设置表格中的项[col, row]的文本
        /// 已修改
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <param name="text"></param>
        public void SetGridCellText(int col, int row, string text)
        {
            // Layout is suspended while blank rows and subitems are appended, and resumed once the
            // text is set.
            SuspendLayout();
            lock (this)
            {
                //添加新的表格行
                while (Items.Count <= row)
                {
                    // Rows are padded with blank items up to the target index; with 2 rows and row
                    // 4, three items are added at indices 2, 3 and 4.
                    Items.Add(new ListViewItem(string.Empty));
                }

                //添加新的表格列
                System.Windows.Forms.ListViewItem item = Items[row];
                // A new item already holds one subitem for column 0, so reaching col 3 on a fresh
                // row adds three blank subitems.
                while (item.SubItems.Count <= col)
                {
                    item.SubItems.Add(string.Empty);
                }

                item.SubItems[col].Text = text;
            }
            ResumeLayout();
        }


        public void DeleteAllBelowRows(int row)
        {
            // Nothing is removed or relaid out when no row sits at or beyond the index.
            if (Items.Count <= row) return;
            SuspendLayout();
            lock (this)
            {
                while (Items.Count > row)
                {
                    // Removing at the same index repeatedly pulls later rows down into it; with 5
                    // rows and row 2, three removals leave rows 0 and 1.
                    Items.RemoveAt(row);
                }
            }
            ResumeLayout();
        }

        /// <summary>
        /// 设置表格列头的标记信息
        /// </summary>
        /// <param name="index"></param>
        /// <param name="info"></param>
        /// <returns>info, in the caller's type (VariableSnmpVar or the older VarSnmpVar)</returns>
        public T SetColumnHeaderVariableTagInfo<T>(int index, T info) where T : VariableSnmpVar
        {
            // An out-of-range index stores nothing and returns null. Otherwise the header Tag
            // becomes the descriptor read by GetGridCellTag and refillTableData.
            if (Columns.Count <= index) return null;
            Columns[index].Tag = info;
            return info;
        }

        /// <summary>
        /// 设置用户排序器是否生效
        /// </summary>
        /// <param name="ok">用户排序器生效标志,true表示生效,false表示不生效</param>
        public void UseUserTableRowSorter(bool ok)
        {
            lock (this)
            {
                if (ok)
                {
                    // Only from here on do OnColumnClick's Sort calls order rows by the clicked
                    // column's text.
                    ListViewItemSorter = UserTableRowSorter;
                }
                else
                {
                    // Restores the sorter saved in UserComponentInit.
                    ListViewItemSorter = DefaultItemSorter;
                }
            }
        }
        #endregion

        #region 删除
        /// <summary>
        /// 清理正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container created in InitializeComponent, then lets the ListView
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 用户排序器CUserTableRowSorter定义
        /// 已修改
        /// </summary>
        public class CUserTableRowSorter : IComparer
        {
            private int _ColumnIndex;
            private bool _Descend;

            /// <summary>
            /// 列
            /// </summary>
            public int ColumnIndex
            {
                get { return _ColumnIndex; }
                set { _ColumnIndex = value; }
            }

            /// <summary>
            /// 升序/降序
            /// </summary>
            public bool Descend
            {
                get { return _Descend; }
                set { _Descend = value; }
            }

            /// <summary>
            /// Starts descending, so the first header click in OnColumnClick flips it to ascending.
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
            /// 排序方法Compare
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(ListViewItem x, ListViewItem y)
            {
                // 已修改:
                //   如果是x, y参数超出SubItems范围,则异常处理中抛出异常, 在网络无连接情况下或
                //   其他情况下无法设置修改时会出错
                //
                //   注意: 在使用数组时必须检查界限, 只是捕获异常还不够, 因为在列表 Update 过程中
                //         频繁抛出异常可能会导致该列表不能更新

                if (ColumnIndex >= x.SubItems.Count ||
                    ColumnIndex >= y.SubItems.Count)
                    return 0;

                // Items lacking the column were already treated as equal above. This is a
                // culture-sensitive text comparison: "a" against "b" gives a negative result,
                // which Descend turns positive so that "b" sorts first.
                int result =
                    string.Compare(x.SubItems[ColumnIndex].Text, y.SubItems[ColumnIndex].Text);
                if (Descend) return -result;

                return result;
            }

            /// <summary>
            /// 排序方法Compare,用于设置用户排序器生效后的排序(给自动隐式调用的)
            /// </summary>
            /// <param name="x"></param>
            /// <param name="y"></param>
            /// <returns></returns>
            public int Compare(object x, object y)
            {
                // This non-generic entry is what the ListView calls through ListViewItemSorter;
                // anything other than a ListViewItem throws InvalidCastException.
                return Compare((ListViewItem)x, (ListViewItem)y);
            }
        }

        /// <summary>
        /// 使用VS生成器产生的构造函数
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.UserComponentInit();
        }
        #endregion

        /// <summary>
        /// 新重新填表格的数据,从某列开始,到某列结束
        /// 已修改
        /// </summary>
        /// <param name="begincol">起始的列数</param>
        /// <param name="endcol">终止的列数, 如果想要终止到最后的列数, 可传入Columns.Count-1</param>
        /// <returns>网络无错误时为true</returns>
        public bool refillTableData(int begincol, int endcol, SnmpTableInfo info) //end  >= begincol+1
        {
            // A range outside the columns, or a reversed range, returns true without touching the
            // grid.
            if (begincol < 0 || endcol >= this.Columns.Count)
            {
                return true;
            }
            if (begincol > endcol)
            {
                return true;
            }

            int ii, jj;
            // Holds one descriptor per column of the inclusive range; begincol 1 and endcol 3 give
            // three entries, taken from columns 1, 2 and 3.
            VariableSnmpVar[] newcols = new quarania.solviza.common.VariableSnmpVar[endcol - begincol+1];
            for (ii = 0; ii < newcols.Length; ii++)
            {
                // If any column in the range lacks a descriptor, nothing is filled and true is
                // returned.
                if (this.Columns[ii + begincol].Tag == null)
                {
                    return true;
                }
                newcols[ii] = (VariableSnmpVar)this.Columns[ii + begincol].Tag;
            }

            SnmpTableInfo tmpinfo = info;
            if (tmpinfo == null)
            {
                return true;
            }
            // The data must be non-empty and exactly as wide as the column range; otherwise the
            // grid is left unchanged and the result only reflects IsNetErr.
            if (tmpinfo.ColNum != newcols.Length || tmpinfo.TableCells.Count <= 0)
            {
                return !tmpinfo.IsNetErr;
            }
            // TableCells must hold exactly RowNum × ColNum entries, which keeps the flat index
            // below inside the list.
            if (tmpinfo.RowNum * tmpinfo.ColNum != tmpinfo.TableCells.Count)
            {
                return !tmpinfo.IsNetErr;
            }

            // Cells are read in row-major order, kk = row × ColNum + column. With 2 rows and 3
            // columns, kk 4 is row 1, column 1, and is written to grid column begincol + 1 of row
            // 1.
            int kk = 0;
            for (ii = 0; ii < tmpinfo.RowNum; ii++)
            {
                for (jj = 0; jj < tmpinfo.ColNum; jj++)
                {
                    // The text is the column descriptor's display form of the binding, and the raw
                    // binding goes into the cell Tag for GetGridCellTag. Missing rows are created
                    // on demand, and grid rows past RowNum are left as they were.
                    this.SetGridCellText(begincol+jj, ii, newcols[jj].ToDispString(tmpinfo.TableCells[kk]));
                    Console.WriteLine(newcols[jj].ToDispString(tmpinfo.TableCells[kk]));
                    this.SetGridCellTag(begincol+jj, ii, tmpinfo.TableCells[kk]);
                    kk++;
                }
            }
            // True unless the table info reports a network error.
            return !tmpinfo.IsNetErr;
        }

        /// <summary>
        /// 新重新填表格的数据,从某列开始,终止
        /// </summary>
        /// <param name="begincol"></param>
        /// <returns></returns>
        public bool refillTableData(int begincol, SnmpTableInfo info)
        {
            // Fills the same way as the range overload. begincol must lie between 0 and
            // Columns.Count: a larger value makes the array length negative and the allocation
            // throws.
            int ii, jj;
            // The array covers every column from begincol through the last column.
            VariableSnmpVar[] newcols = new VariableSnmpVar[this.Columns.Count - begincol];
            for (ii = 0; ii < newcols.Length; ii++)
            {
                if (this.Columns[ii + begincol].Tag == null)
                {
                    return true;
                }
                newcols[ii] = (VariableSnmpVar)this.Columns[ii + begincol].Tag;
            }

            SnmpTableInfo tmpinfo = info;
            if (tmpinfo == null)
            {
                return true;
            }
            if (tmpinfo.ColNum != newcols.Length || tmpinfo.TableCells.Count <= 0)
            {
                return !tmpinfo.IsNetErr;

            }
            if (tmpinfo.RowNum * tmpinfo.ColNum != tmpinfo.TableCells.Count)
            {
                return !tmpinfo.IsNetErr;
            }

            int kk = 0;
            for (ii = 0; ii < tmpinfo.RowNum; ii++)
            {
                for (jj = 0; jj < tmpinfo.ColNum; jj++)
                {
                    this.SetGridCellText(begincol + jj, ii, newcols[jj].ToDispString(tmpinfo.TableCells[kk]));
                    Console.WriteLine(newcols[jj].ToDispString(tmpinfo.TableCells[kk]));
                    this.SetGridCellTag(begincol + jj, ii, tmpinfo.TableCells[kk]);
                    kk++;
                }
            }
            return !tmpinfo.IsNetErr;
        }

        /// <summary>
        /// 表格项双击事件委托
        /// </summary>
        public delegate void GridCellDoubleClickHandler(
            System.Windows.Forms.ListViewItem.ListViewSubItem subitem,
            int col, int row);

    }
}
