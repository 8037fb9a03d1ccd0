/*
 * Turns any number of TextBoxes into lookup fields that drop down a DataGridView of matching rows.
 * AddListen registers each box, keyed by its Name, with an IListDataAdapter that filters data and
 * an ExtractRule that says which cell goes into which TextBox. On Enter or F3, or any key while
 * IsScanning is set, the box's text goes to its adapter, and SetGridView binds the returned
 * DataView to the one shared grid, places it under the box or inside RenderTo, and sizes it. A
 * click, Enter or a single match copies the selected row's cells through the rule and hides the
 * grid; Up and Down move the selection while it shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Fx.Common;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace WinApp.FormUI.Controls
{
    /// <summary>
    /// 一个自定义控件，将TextBox控件和一个DataGridView控件组合起来，实现显示一个下拉表格样式的控件。
    /// 组件本身不提供数据，如果在TextBox中输入字符，则触发一个事件，
    /// 该事件由一个实现了IListDataAdapter接口的类实现，以获取所需要的数据，
    /// 将数据绑定于本控件中的DataGridView之后，则实现了下拉菜单使用的功能
    /// </summary>
    public class ComboGrid : Component
    {
        /// <summary>
        /// Size applied to the grid by the AutoSize setter; the default empty size is never
        /// applied.
        /// </summary>
        private Size _autoSize = new Size();
        /// <summary>
        /// Upper bound on the visible rows, used by SetGridView when it computes the grid's height.
        /// </summary>
        private int _rowCount = 20;

        /// <summary>
        /// 是否是扫描卡到。扫描卡时因读卡器每次发送的间隔很短，所以要用到些技巧
        /// </summary>
        [Category("杂项"), Description("数据列表显示行数")]
        public bool IsScanning { get; set; }

        /// <summary>
        /// 数据网格中要显示的行数
        /// 可以通过该属性设置DataGridView中显示的行数，如果返回的行数少于该属性属性的设置，则以设置的为准。
        /// 可通过设置AutoSize属性进一步格式化输出的显示。
        /// </summary>
        [Description("数据列表显示行数"), Category("样式")]
        public int RowCount
        {
            get
            {
                return _rowCount;
            }
            set
            {
                _rowCount = value;
            }
        }

        /// <summary>
        /// 自定义DataGridView的大小，如果单一设置了AutoSize属性，而没有设置RowCount属性，
        /// 那么的行数相应的调整为AutoSize计算的。AutoSize属性的计算方法是AutoSize.Height / DataGridView会显示的行高
        /// </summary>
        [Description("数据列表默认大小"), Category("样式")]
        public Size AutoSize
        {
            get { return _autoSize; }
            set 
            {
                _autoSize = value;
                // Only a size with both sides non-zero reaches the grid. SetGridView recomputes
                // ClientSize and Height each time it opens the list, so this size lasts only until
                // then.
                if (value.Height != 0 && value.Width != 0)
                    _view.Size = value; 
            }
        }

        ///<summary> 定位样式模式，分为静态与自动两种模式
        ///* static 静态模式下，Grid挂载于一个静态容器中，结合属性`RenderTo`使用
        ///* Auto 自动模式下，Grid挂载于Textbox的父容器中，即跟随textBox坐标进行定位
        /// </summary>
        [Description("列表定位模式，Auto表示自动定位，Static表示静态绝对定位"), Category("样式")]
        public PositionFitModel PositionFit
        {
            get { return _positionFit; }
            set { _positionFit = value; }
        }


        /// <summary>
        /// 静态模式下，可以指定定位容器，如果设置了这个属性，则自动将PositionFit设置为static模式
        /// </summary>
        [Description("当使用static定位时指定列表应处于哪个容器中"), Category("样式")]
        public Panel RenderTo
        {
            get { return _renderTo;}
            set { 
                _renderTo = value;
                // Assigning a panel switches to Static placement at (0,0) inside it; assigning
                // null returns to Auto placement under the TextBox.
                _positionFit = (_renderTo == null) ? PositionFitModel.Auto : PositionFitModel.Static;
            }
        }

        /// <summary>
        /// 当前选中的行
        /// </summary>
        [Description("当前选中的数据行"), Category("数据")]
        public DataGridViewRow SelectedRow { get; set; }


        private Panel _renderTo;

        /// <summary>
        /// Topmost ancestor of the first TextBox to get a key in Auto mode; it is found once and
        /// then reused as the grid's container for every listened box.
        /// </summary>
        private Control _form;

        /// <summary>
        /// Creates the single hidden grid shared by all listened boxes, and the empty lookup
        /// tables. Both constructors call it after InitializeComponent, and the AutoSize setter
        /// needs _view to exist.
        /// </summary>
        private void InitalizeControl()
        {
            _columnSet = new Dictionary<string, string>();

            _zeroPoint = new Point(0, 0);

            _view = new DataGridView();
            _view.AllowUserToDeleteRows = _view.AllowUserToOrderColumns = _view.AllowUserToResizeRows = _view.MultiSelect = false;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Click and double-click both commit the selected row through UpdateListen, so a
            // single click already closes the list.
            _view.CellClick += new DataGridViewCellEventHandler(_view_CellClick);
            _view.CellDoubleClick += new DataGridViewCellEventHandler(_view_CellDoubleClick);
            _view.Visible = false;
            _view.ColumnHeadersVisible = true;
            _view.AllowUserToAddRows = false;
            _view.RowHeadersVisible = false;
            _view.BorderStyle = BorderStyle.Fixed3D;
            _view.Paint += new PaintEventHandler(_view_Paint);
            _view.CellFormatting += new DataGridViewCellFormattingEventHandler(CellFormatting);
            _view.ScrollBars = ScrollBars.Vertical;
            _view.AllowUserToResizeColumns = false;
            _view.AllowUserToResizeRows = false;

            _senderName = string.Empty;

            _rulls = new Dictionary<string, ExtractRule>();
            _adapters = new Dictionary<string, IListDataAdapter>();
        }

        void _view_Paint(object sender, PaintEventArgs e)
        {
            // Outlines the grid with a one-pixel border drawn just inside its bounds, so the right
            // and bottom edges sit at Width-1 and Height-1.
            e.Graphics.DrawRectangle(Pens.DarkSlateBlue, new Rectangle(0, 0, _view.Width - 1, _view.Height - 1));
        }

        void CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Decimal cell values are replaced with the text from the Format extension; values of
            // other types keep the default formatting.
            if (e.Value.GetType() == typeof(decimal))
            {
                e.Value = ((decimal)e.Value).Format();
            }
        }

        public ComboGrid()
        {
            InitializeComponent();

            InitalizeControl();
        }

        public ComboGrid(IContainer container)
        {
            // Registering with the container lets the container dispose this component along with
            // itself.
            container.Add(this);
            InitializeComponent();

            InitalizeControl();
        }

        private void _view_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            UpdateListen();
        }

        private void _view_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            UpdateListen();
        }

        #region 扩展方法

        /// <summary>
        /// 增加一个显示列。如果这样，则自动使DataGridView除了增加的列外的所有列隐藏。
        /// 在AddDisplayColumn之前不调用AddDisplayColumn则使DataGridView中的所有列都显示出来。
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="displayName">显示列名</param>
        public void AddDisplayColumn(string columnName, string displayName)
        {
            // A repeated column name is ignored, and the first display name is kept.
            if (_columnSet.ContainsKey(columnName)) return;
            _columnSet.Add(columnName, displayName);
        }


        /// <summary>
        /// 监视一个TextBox控件，当控件中输入了字符串后，开始从此处成功过程数据并显示出来。
        /// </summary>
        /// <param name="sender">监视的TextBox对象</param>
        /// <param name="rule">提取数据的规则接口实例</param>
        /// <param name="adapter">数据接口实例</param>
        public void AddListen(TextBox sender, ExtractRule rule, IListDataAdapter adapter)
        {

            // A null box is ignored. The rule and the adapter are keyed by the box's Name, so
            // Dictionary.Add throws for a second box with the same Name, before any event is
            // hooked.
            if (sender == null) return;

            _rulls.Add(sender.Name, rule);

            _adapters.Add(sender.Name, adapter);

            // SetGridView sets this again to the box that opens the list, so UpdateListen writes
            // through that box's rule.
            _senderName = sender.Name;

            // KeyUp drives searching and navigation; Leave hides the list unless focus moved into
            // the grid.
            sender.KeyUp += new KeyEventHandler(sender_KeyUp);
            sender.Leave += new EventHandler(sender_Leave);
        }


        void sender_Leave(object sender, EventArgs e)
        {
            Control c = GetFocusedControl();

            // A grid click moves focus into the DataGridView, so the list stays open in that case
            // to let the click pick the row. Under Mono a grid ending its edit can leave no control
            // focused for a moment; the list is closed then.
            if (c == null || c.GetType() != typeof(DataGridView))
            {
                this._view.Visible = false;                
            }
        }


        //获得更改焦点后的控件设置控件是否显示
        private Control GetFocusedControl()
        {
            Control focusedControl = null;

            // The Win32 GetFocus returns the handle focused on the calling thread, or zero if
            // none; FromChildHandle maps that handle to the control that owns it.
            IntPtr focusedHandle = ComboGrid.GetFocus();
            if (focusedHandle != IntPtr.Zero)
            {
                focusedControl = Control.FromChildHandle(focusedHandle);
            }
            return focusedControl;
        }

        /// <summary>
        /// 捕获TextBox的KeyUp事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sender_KeyUp(object sender, KeyEventArgs e)
        {

            TextBox txtSender = sender as TextBox;
            // In Auto mode this walks up from the box to the top of its parent chain once and
            // caches the result in _form; later boxes reuse that result.
            if (_form == null && _positionFit == PositionFitModel.Auto)
            {
                _form = txtSender;
                while (true)
                {
                    if (_form.Parent == null)
                        break;
                    _form = _form.Parent;
                }
            }
            Control container = (_positionFit == PositionFitModel.Auto) ? _form : _renderTo;


            // Arrow keys only steer the selection while the list is open. With the list closed
            // they fall through to the else branch and do nothing unless IsScanning is set.
            if (e.KeyCode == Keys.Up && _view.Visible)
            {
                SelectNextRow(txtSender, -1);
                return;
            }
            if (e.KeyCode == Keys.Down && _view.Visible)
            {
                SelectNextRow(txtSender, 1);
                return;
            }

            // Enter or F3 commits the highlighted row when the list is open, and otherwise runs a
            // search on the trimmed text. An empty result clears SelectedRow and reselects the
            // text so the user can type again.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.F3)
            {
                if (_view.Visible)
                {
                    UpdateListen();
                    return;
                }
                DataView dv = _adapters[txtSender.Name].GetFitData(txtSender.Text.Trim());
                if (dv.Count <= 0)
                {
                    this.SelectedRow = null;
                    txtSender.Focus();
                    txtSender.SelectAll();
                    return;
                }

                SetGridView(dv, txtSender, container);
            }
            else
            {
                // Any other key starts a search only while IsScanning is set. The flag is cleared
                // first, so each setting of IsScanning allows one such search.
                if (this.IsScanning)
                {
                    this.IsScanning = false;

                    if (_view.Visible)
                    {
                        UpdateListen();
                        return;
                    }
                    DataView dv = _adapters[txtSender.Name].GetFitData(txtSender.Text.Trim());
                    if (dv.Count <= 0)
                    {
                        this.SelectedRow = null;
                        txtSender.Focus();
                        txtSender.SelectAll();
                        return;
                    }

                    SetGridView(dv, txtSender, container);
                }
            }
        }


        /// <summary>
        /// 以TextBox为参数，转义过去
        /// 注意，并不直接匹配Textbox的Enter键，因为下拉网格还不一定显示出来，所以，加此方法，请有Grid显示就再Enter动作执行时调用这个方法，
        /// 这个方法用于判断是否已经正常显示。
        /// </summary>
        /// <param name="sender">所要匹配的Textbox</param>
        public void ShowGrid(object sender)
        {
            // Follows the same steps as the Enter branch of sender_KeyUp, except that the text is
            // not trimmed and SelectedRow is left as it is when nothing matches.
            TextBox txtSender = sender as TextBox;
            if (_form == null && _positionFit == PositionFitModel.Auto)
            {
                _form = txtSender;
                while (true)
                {
                    if (_form.Parent == null)
                        break;
                    _form = _form.Parent;
                }
            }
            Control container = (_positionFit == PositionFitModel.Auto) ? _form : _renderTo;

            if (_view.Visible)
            {
                UpdateListen();
                return;
            }
            DataView dv = _adapters[txtSender.Name].GetFitData(txtSender.Text);
            if (dv.Count <= 0)
            {
                txtSender.Focus();
                txtSender.SelectAll();
                return;
            }
            SetGridView(dv, txtSender, container);
        }


        private void SetGridView(DataView dv, TextBox tb, Control container)
        {
            // Records tb as the box whose rule UpdateListen will write through.
            _senderName = tb.Name;
            this._view.DataSource = dv;
            // In Auto mode the point 3 pixels below the box's bottom-left corner is converted from
            // the box's parent to screen coordinates and then into _form's client coordinates. In
            // Static mode the grid sits at the top-left of RenderTo.
            this._view.Location = (_positionFit == PositionFitModel.Auto) ?
                _form.PointToClient(tb.Parent.PointToScreen(new Point(tb.Left, tb.Top + tb.Height + 3))) : _zeroPoint;
            this._view.Visible = true;

            // The grid is added to a container only once and is not removed when it is hidden.
            if (!container.Controls.Contains(this._view))
                container.Controls.Add(this._view);

            // With display columns set, each listed column gets its header text and a fixed
            // 75-pixel width, and all others are hidden. With none set, every bound column shows
            // with its own header.
            if (_columnSet.Count > 0)
            {
                foreach (DataGridViewColumn col in this._view.Columns)
                {
                    if (_columnSet.ContainsKey(col.Name))
                    {
                        col.HeaderText = _columnSet[col.Name];
                        col.Width = 75;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }
            // The height reserves one extra 24-pixel row for the header and caps at RowCount. For
            // example, 3 matches give (3+1)*24 = 96, and 50 matches with RowCount 20 give 21*24 =
            // 504. The width gives 75 pixels to each display column, or with none added the sum of
            // all the columns' widths.
            this._view.ClientSize = new Size(_columnSet.Count > 0 ? _columnSet.Count * 75 : _view.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width), (((_view.Rows.Count > _rowCount) ? _rowCount : _view.Rows.Count) + 1) * 24);
            // Setting Height after ClientSize makes the outer height, borders included, equal the
            // same row-based value.
            _view.Height = (((_view.Rows.Count > _rowCount) ? _rowCount : _view.Rows.Count) + 1) * 24;
            _view.BringToFront();

            // A single match is committed at once without showing the list. Each target box is
            // cleared before it is filled, so its TextChanged is raised even when the new value
            // equals the old one.
            if (_view.Rows.Count == 1)
            {
                _view.Visible = false;
                SelectedRow = _view.SelectedRows[0];
                ExtractRule rule = _rulls[tb.Name];
                foreach (string col in rule.ColumnNames)
                {
                    rule[col].Text = string.Empty;
                    rule[col].Text = SelectedRow.Cells[col].Value.ToString();
                }
            }



        }

        /// <summary>
        /// Commits the first selected row. SelectedRow is stored before any cell is written, so
        /// TextChanged handlers on the target boxes can already read it; the cells are then copied
        /// through the rule of the box that last opened the list, and the grid is hidden.
        /// </summary>
        private void UpdateListen()
        {
            SelectedRow = _view.SelectedRows[0];
            ExtractRule rule = _rulls[_senderName];
            foreach (string col in rule.ColumnNames)
            {
                rule[col].Text = SelectedRow.Cells[col].Value.ToString();
            }
            _view.Visible = false;
        }

        private void SelectNextRow(TextBox txt, int step)
        {
            // With only one row there is nowhere to move.
            if (_view.Rows.Count == 1) return;
            // Moves step rows from the selected one and wraps around. With 5 rows, Up from index 0
            // gives -1 and lands on 4, and Down from 4 gives 5 and lands on 0.
            int index = _view.SelectedRows[0].Index + step;
            if (index < 0)
                index = _view.Rows.Count - 1;
            if (index > _view.Rows.Count - 1)
                index = 0;
            _view.Rows[index].Selected = true;
            // Leaves the caret at the end of the box's text after the move.
            txt.SelectionStart = txt.Text.Length;
        }

        #endregion


        protected override void Dispose(bool disposing)
        {
            // The grid is not disposed here; once it has been added to a container, it is disposed
            // along with that container's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windos Winapi 定义

        /// <summary>
        /// Win32 import used by GetFocusedControl.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        internal static extern IntPtr GetFocus();

        #endregion

        #region 组件生成代码

        private IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// 定位方式
        /// `Auto` 自动定位，根据传入的TextBox去搜索其父容器，在这个父容器的最顶级容器进行定位
        /// `Static` 静态定位，Grid挂载在静态容器内
        /// </summary>
        public enum PositionFitModel
        {
            Auto,
            Static
        }

        #region 字段

        /// <summary>
        /// 列名与描述的哈希，只显示哈希中有的列
        /// </summary>
        private Dictionary<string, string> _columnSet;
        /// <summary>
        /// 实际显示数据的控件
        /// </summary>
        private DataGridView _view;
        /// <summary>
        /// 监视的TextBox的哈希，每一个键都是TextBox的名称
        /// </summary>
        private Dictionary<string, ExtractRule> _rulls;
        /// <summary>
        /// 同上，实现数据接口的类实例的哈希
        /// </summary>
        private Dictionary<string, IListDataAdapter> _adapters;

        private PositionFitModel _positionFit = PositionFitModel.Auto;

        /// <summary>
        /// Location used for Static placement inside RenderTo.
        /// </summary>
        private Point _zeroPoint;

        private string _senderName;



        #endregion
    }

    /// <summary>
    /// 数据接口实现，以一个TextBox对象进行数据检索，输出一个符合条件的数据集
    /// </summary>
    public interface IListDataAdapter
    {
        /// <summary>
        /// 设置自增长列的名称
        /// 自增长列是指按所输入的字符进行自动增长匹配
        /// 如果没有设置自增长列，则按字符的完全匹配进行查找
        /// </summary>
        /// <param name="column">列名</param>
        void SetKeyColumns(string column);
        /// <summary>
        /// 获取所查询的结果集
        /// </summary>
        /// <param name="keyValue">所查询的关键字</param>
        /// <returns>DataView实例</returns>
        DataView GetFitData(string keyValue);
    }

    /// <summary>
    /// 实现了IListDataAdapter接口的一个实例。这个对象从一个DataSet对象中或是一个DataTable对象获取数据
    /// </summary>
    public class DataTableAdapter : IListDataAdapter
    {
        /// <summary>
        /// Columns matched by prefix. Being a HashSet, registering the same column twice has no
        /// effect.
        /// </summary>
        private HashSet<string> _keyColumns;
        /// <summary>
        /// One view over the source table. Every GetFitData call replaces its RowFilter and returns
        /// it, so a caller holding an earlier result sees the newest filter.
        /// </summary>
        private DataView _data;

        /// <summary>
        /// 设置自增长列的名称
        /// 自增长列是指按所输入的字符进行自动增长匹配
        /// 如果没有设置自增长列，则按字符的完全匹配进行查找
        /// </summary>
        /// <param name="column">列名</param>
        public void SetKeyColumns(string column)
        {
            // An unknown column throws instead of being added. DataColumnCollection.Contains
            // compares names without regard to case.
            if (_data.Table.Columns.Contains(column))
                _keyColumns.Add(column);
            else
                throw (new Exception("所设定列名并未包含在指定的DataTable中！"));
        }

        /// <summary>
        /// 获取所查询的结果集
        /// </summary>
        /// <param name="keyValue">所查询的关键字</param>
        /// <returns>DataView实例</returns>
        public DataView GetFitData(string keyValue)
        {
            if (string.IsNullOrEmpty(keyValue))
            {
                // Null or empty input clears the filter and returns every row.
                _data.RowFilter = string.Empty;
            }
            else
            {
                // Example: input 13'5 with key columns CardId and Mobile gives CardId like
                // '13''5%' or Mobile like '13''5%', a prefix match on any key column. With no key
                // columns the joined filter is empty, and all rows come back.
                string escaped = EscapeLikeValue(keyValue);
                List<string> filters = new List<string>();
                foreach (string k in _keyColumns)
                {
                    filters.Add(string.Format("{0} like '{1}%'", k, escaped));
                }
                _data.RowFilter = string.Join(" or ", filters);
            }
            return _data;
        }

        /// <summary>
        /// 转义筛选表达式中LIKE值的特殊字符
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Wraps the LIKE wildcards and brackets in brackets and doubles single quotes, so the
            // text is matched literally inside the quoted pattern; for example, 50% becomes 50[%].
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public DataTableAdapter(DataTable source)
        {
            _data = new DataView(source);
            _keyColumns = new HashSet<string>();
        }

    }

    /// <summary>
    /// 一个元数据提取规则类
    /// 用于从DataGridView中提取出数据而显示在TextBox中
    /// </summary>
    public class ExtractRule
    {
        /// <summary>
        /// Maps a column name to the TextBox that receives that column's value.
        /// </summary>
        private Dictionary<string, TextBox> _items;
        public ExtractRule()
        {
            _items = new Dictionary<string, TextBox>();
            ColumnNames = new List<string>();
        }

        public void Add(string columnName, TextBox sender)
        {
            // A column that is already mapped is ignored. ColumnNames keeps the order in which
            // columns were first added, which is the order values are written in.
            if (_items.ContainsKey(columnName)) return;
            _items.Add(columnName, sender);
            ColumnNames.Add(columnName);
        }

        public List<string> ColumnNames { get; private set; }

        public TextBox this[string columnName]
        {
            get
            {
                // Returns null for a column that has no box.
                if (_items.ContainsKey(columnName))
                    return _items[columnName];
                return null;
            }
        }
    }
}
