/*
 * Shows commodities in a paged grid with a class tree for filtering, page totals for stock and
 * sales, and actions for editing, deleting, discounts, batch import, column preferences, Excel
 * export and a printed report. On load, privileges are applied to the toolbar and menu, the class
 * tree is bound, the field catalogue is built, and grid columns are generated from
 * AppConfig.CommodityFields before the first page is fetched. The tree handler and the query
 * button both write the shared whereConditions, reset the paging state and rebind, and the report
 * reuses the same conditions. Excel export runs on a BackgroundWorker while a modal progress form
 * blocks the UI.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using WinApp.FormUI.Common;
using WinApp.FormUI.Helpers;
using Fx.Common;
using iMS.AppCore;
using NPOI.SS.UserModel;
using NPOI.HSSF.Util;


namespace WinApp.FormUI.Inventory
{
    public partial class FormCommodityList : Form
    {
        /// <summary>
        /// Page index passed to CommodityService.GetList; every filter change resets it to 0.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// Passed by ref to GetList, so the service can write the total record count back into it.
        /// </summary>
        private int recordCount;
        /// <summary>
        /// Null means no filter. Otherwise it holds one condition string, built by the tree or the
        /// query button. Print joins the conditions with " and ".
        /// </summary>
        private string[] whereConditions;
        /// <summary>
        /// Cached class rows, kept so the tree handler can tell leaf classes apart and collect
        /// child class IDs.
        /// </summary>
        private DataTable classTable;
        /// <summary>
        /// Catalogue of columns the user can show. FormatDataGridView looks entries up here by
        /// name, so this must be filled first.
        /// </summary>
        private readonly List<GridField> gridFields = new List<GridField>();
        /// <summary>
        /// Rows fetched per page from the service.
        /// </summary>
        private readonly int pageSize = 500;
        /// <summary>
        /// Set from the save dialog before the worker starts; ExportExcel reads it on the worker
        /// thread.
        /// </summary>
        private string exportFileName = string.Empty;
        /// <summary>
        /// Modal progress form, reused by every export; ExportFinish closes it.
        /// </summary>
        private readonly FormStateDiagram formStateDiagram = new FormStateDiagram();

        public FormCommodityList()
        {
            InitializeComponent();
            // Only columns built in FormatDataGridView appear, and they bind through
            // DataPropertyName, so extra data-table columns stay hidden.
            this.dgvList.AutoGenerateColumns = false;
        }

        private void BindTreeViewClass()
        {
            CommodityClassService bll = new CommodityClassService();
            // Keeps the table so later class lookups need no further service calls.
            classTable = bll.GetListByCache().Tables[0];
            CommodityClassHelper.BindGoodsClass(treeView_Class, classTable);
        }

        private void BindDataGridView()
        {
            var serviceClass = new CommodityService();

            // Fetches one page of pageSize rows for the current whereConditions and updates
            // recordCount.
            var set = serviceClass.GetList(pageSize, pageIndex, ref recordCount, this.whereConditions);

            DataTable dataSource = set.Tables[0];

            this.dgvList.DataSource = dataSource;

            // Clears the check-box column (cell 0) on every row, so no row starts out checked for
            // batch delete.
            for (int i = 0; i < dgvList.Rows.Count; i++)
            {
                this.dgvList.Rows[i].Cells[0].Value = false;
            }
            
            int sumNumber = 0; int sumSalesNumber = 0; 
            decimal sumPrice = decimal.Zero; decimal sumSalesPrice = decimal.Zero;
            // Totals cover only the rows on this page. Each price is rounded to 2 places before it
            // is multiplied, so Number 3 with BuyPrice 10.456 adds 3 × 10.46 = 31.38 to sumPrice.
            // int.Parse and decimal.Parse throw on empty or non-numeric cells.
            for (int i = 0; i < dataSource.Rows.Count; i++)
            {
                int number = int.Parse(dataSource.Rows[i]["Number"].ToString());
                int salesNumber = int.Parse(dataSource.Rows[i]["SaleNumber"].ToString());
                decimal price = Math.Round(decimal.Parse(dataSource.Rows[i]["BuyPrice"].ToString()), 2);
                decimal salesPrice = Math.Round(decimal.Parse(dataSource.Rows[i]["Price"].ToString()), 2);

                sumNumber += number;
                sumSalesNumber += salesNumber;

                // Stock value uses the purchase price, while sales value uses sold quantity times
                // the sale price.
                sumPrice += number * price;
                sumSalesPrice += salesNumber * salesPrice;
            }

            lblTotalNum.Text = sumNumber.ToString();
            this.lblTotalSalesNum.Text = sumSalesNumber.ToString();
            this.lblPurchasePrice.Text =  sumPrice.Format();
            this.lblSalePrice.Text = sumSalesPrice.Format();
        }
        /// <summary>
        /// 格式化dataGridView
        /// </summary>
        private void FormatDataGridView()
        {
            // Names are gathered first and removed in a second loop, because removing columns
            // while enumerating Columns would change the collection being enumerated. Only the
            // four base columns are kept, so this method can run again after the preference dialog
            // without duplicating columns.
            ArrayList arrColumnsName = new ArrayList();
            //移除基本字段以外的的列
            foreach (DataGridViewColumn _column in this.dgvList.Columns)
            {
                if (_column.Name != "check" && _column.Name != "ID" && _column.Name != "GoodsCode" && _column.Name != "GName")
                {
                    arrColumnsName.Add(_column.Name);
                }
            }
            for (int i = 0; i < arrColumnsName.Count; i++)
            {
                dgvList.Columns.Remove(arrColumnsName[i].ToString());
            }
            //对列标题进行格式化
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            // Header cells are centred and wrapped, so long Chinese captions fit.
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            this.dgvList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;

            //依照现在的CommodityFields配置字符生成对应的DataGridView列
            string[] cfs = AppConfig.CommodityFields.Split("|".ToCharArray());
            foreach (string cf in cfs)
            {
                int indexOf = cf.IndexOf("^");

                string columnName = indexOf == -1 ? cf : cf.Substring(0, indexOf);

                // Any flag value other than "1", such as "0" or an empty string, hides the column.
                if (indexOf == -1 || cf.Substring(indexOf + 1) == "1")
                {
                    GridField item = gridFields.FirstOrDefault(t => t.Name == columnName);

                    if (item != null)
                    {
                        // Columns are read-only, so the grid only displays data. Editing goes
                        // through FormCommodity.
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn()
                        {
                            HeaderText = item.Text,
                            Name = item.Name,
                            DataPropertyName = item.Name,
                            Visible = true,
                            ReadOnly = true
                        };

                        // Money columns use the "￥0.00" format and numbers are right-aligned.
                        // CreateTime gets a Chinese date-time pattern. Any other name, including
                        // custom fields, keeps the default style.
                        switch (item.Name)
                        {
                            case "Price":
                                column.DefaultCellStyle.Format = "￥0.00";
                                column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                                break;
                            case "CreateTime":
                                column.DefaultCellStyle.Format = "yyyy年M月d日 HH时mm分";
                                column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                                break;
                            default:
                                switch (item.Name)
                                {
                                    case "Number":
                                    case "SaleNumber":
                                    case "Point":
                                    case "MinPercent":
                                        column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                                        break;
                                    case "BuyPrice":
                                    case "BarginPrice":
                                        column.DefaultCellStyle.Format = "￥0.00";
                                        column.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                        }

                        this.dgvList.Columns.Add(column);
                    }
                }
            }
        }
        /// <summary>
        /// 获取表格中的列
        /// </summary>
        private void GetGridFields()
        {
            // The Chinese captions become column headers. Each built-in field's enabled flag comes
            // from FieldOn.
            this.gridFields.Add(new GridField("NameCode", "简码", FieldOn("NameCode")));
            this.gridFields.Add(new GridField("Unit", "单位", FieldOn("Unit")));
            this.gridFields.Add(new GridField("Number", "库存数量", FieldOn("Number")));
            this.gridFields.Add(new GridField("SaleNumber", "销售数量", FieldOn("SaleNumber")));
            this.gridFields.Add(new GridField("Price", "销售价格", FieldOn("Price")));
            this.gridFields.Add(new GridField("Point", "所得积分", FieldOn("Point")));
            this.gridFields.Add(new GridField("MinPercent", "最低折扣", FieldOn("MinPercent")));
            this.gridFields.Add(new GridField("CreateTime", "入库时间", FieldOn("CreateTime")));
            this.gridFields.Add(new GridField("BuyPrice", "进货价", FieldOn("BuyPrice")));
            this.gridFields.Add(new GridField("BarginPrice", "商品特价", FieldOn("BarginPrice")));
            //读取用户自定义字段
             var customFieldService =new CustomFieldService();
            // Custom fields of Type=2 are appended with their stored field name and caption. They
            // are always marked off, but FormatDataGridView can still show them if the config
            // lists them.
            var customFields = customFieldService.GetList("Type=2").ToList();

            customFields.ForEach
                 (t => this.gridFields.Add(new GridField(t["Field"].ToString(), t["FieldName"].ToString(), false))
            );  
        }
        /// <summary>
        /// 判读此字段是否已开启
        /// </summary>
        private bool FieldOn(string field)
        {
            // Compares whole entries exactly. An entry with a suffix, such as "Unit^1", does not
            // equal "Unit", so that field counts as off here.
            return AppConfig.CommodityFields.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries)
                 .Any(t => t == field);
        }
        private void InitializeControls()
        {
            // Selects the first comparison operator in each combo, so the query never appends an
            // empty operator.
            this.query_sign_Money.SelectedIndex = 0;
            this.query_sign_Point.SelectedIndex = 0;
            this.query_sign_Number.SelectedIndex = 0;
            this.query_sign_SaleNumber.SelectedIndex = 0;
        }

        private void FormCommodityList_Load(object sender, EventArgs e)
        {
            // Runs in this order because FormatDataGridView needs gridFields from GetGridFields,
            // and BindDataGridView needs the columns already built.
            this.PriviledgeControl();
            this.BindTreeViewClass();
            this.InitializeControls();
            this.GetGridFields();
            this.FormatDataGridView();
            this.BindDataGridView();
            textBox_Key.Focus();
            textBox_Key.Select();
        }

        private void PriviledgeControl()
        {
            // Each toolbar button's Tag holds its privilege key. Buttons are disabled without the
            // privilege, while context-menu items with a Tag are hidden. Items of other types, and
            // menu items without a Tag, are left as they are.
            foreach (object obj in this.toolStrip1.Items)
            {
                var button = obj as ToolStripButton;
                if (button != null)
                {
                    button.Enabled = LoginUser.Current.HasPrivilege(button.Tag.ToString());
                }
            }
            foreach (ToolStripItem item in this.contextMenuStrip_Header.Items)
            {
                if (item.Tag != null)
                {
                    item.Visible = LoginUser.Current.HasPrivilege(item.Tag.ToString());
                }
            }
            // The export button is handled on its own with a fixed privilege key.
            this.btnExportExcel.Enabled = LoginUser.Current.HasPrivilege("CommodityExportExcel");
        }
        private void dgvList_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right-click on the header row (index -1) shows no menu.
                if (e.RowIndex == -1)
                {
                    return;
                }
                DataGridViewRow selectedRow = this.dgvList.Rows[e.RowIndex];
                // Selects the clicked row first, because the menu's Edit and Delete act on
                // SelectedRows.
                selectedRow.Selected = true;                //设置右键滑动选择行
                // Converts the screen cursor position to grid coordinates, so the menu opens where
                // the user clicked.
                Point point = this.dgvList.PointToClient(Cursor.Position);
                this.contextMenuStrip_Header.Show(this.dgvList, point);
            }
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return;
            }
            var row = this.dgvList.Rows[e.RowIndex];
            // Cell 1 holds the commodity ID, the base "ID" column kept by FormatDataGridView.
            Edit(int.Parse(row.Cells[1].Value.ToString()));
        }

        private void dgvList_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                // Selects the whole row on cell entry, so keyboard navigation also keeps
                // SelectedRows in step for Delete, Edit and Discount.
                this.dgvList.Rows[e.RowIndex].Selected = true;
            }
        }

        private void treeView_Class_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string nodeName = e.Node.Name;
            // Tree nodes are named "class_<id>", and "class_0" is the root, which clears the
            // filter to show everything.
            if (nodeName == "class_0")
            {
                this.whereConditions = null;
            }
            else if (nodeName.IndexOf("class_") != -1)
            {
                // Strips the six-character "class_" prefix, so "class_15" gives "15".
                string classID = nodeName.Substring(6, nodeName.Length - 6);
                //如果选择的分类拥有子分类,则查询这个分类下的所有子分类的资料,因此首先获取此分类下的所有子分类集合

                if (!CommodityClassHelper.CheckIsLowestClass(this.classTable, classID))
                {
                    // A class with children is filtered by an IN list of the IDs from
                    // GetChildClassListStr, so its descendants' commodities are included.
                    this.whereConditions = new string[]
                    {
                        "ClassID in(" + 
                        CommodityClassHelper.GetChildClassListStr(this.classTable, classID)
                        + ")"
                    };
                }
                else
                {
                    this.whereConditions = new string[]
                    {
                        "ClassID=" + classID
                    };
                }
            }
            // Paging restarts at the first page whenever the filter changes. A node without the
            // "class_" prefix keeps the previous conditions but still rebinds.
            pageIndex = 0;
            recordCount = 0;
            BindDataGridView();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            var sb = new StringBuilder();
            // Starting with "1 = 1" lets every optional clause begin with " and".
            sb.Append("1 = 1");
            if (!String.IsNullOrEmpty(this.textBox_Key.Text.Trim()))
            {
                // The keyword must match GoodsCode exactly or appear anywhere in NameCode or Name.
                // Single quotes are doubled, so the text stays inside the SQL string literal.
                sb.AppendFormat(" and (GoodsCode = '{0}' or NameCode like '%{0}%' or [Name] like '%{0}%')", this.textBox_Key.Text.Trim().Replace("'", "''"));
            }
            if (this.query_Point.Text != "")
            {
                // On invalid input a message is shown and focus moves to the box, but the query
                // still runs without this clause.
                if (!FormValidate.IsNumber(this.query_Point.Text))
                {
                    CustomMessageBox.Show("按商品积分查询,请在文本框中输入表示积分数量的整数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.query_Point.Focus();
                    this.query_Point.SelectAll();
                }
                else
                {
                    // The operator text comes straight from the combo. For example, ">=" and "100"
                    // give " and Point>=100".
                    sb.Append(" and Point" + this.query_sign_Point.Text + this.query_Point.Text);
                }
            }
            // A price of 0 means no price filter, so a price of exactly zero cannot be searched.
            if (this.query_Money.Value != 0M)
            {
                sb.Append(string.Concat(new object[]
				{
					" and Price",
					this.query_sign_Money.Text,
					this.query_Money.Value
				}));
            }
            if (this.query_Number.Text != "")
            {
                if (!FormValidate.IsNumber(this.query_Number.Text))
                {
                    CustomMessageBox.Show("按商品库存查询,请在文本框中输入表示库存的整数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.query_Number.Focus();
                    this.query_Number.SelectAll();
                }
                else
                {
                    sb.Append(" and Number" + this.query_sign_Number.Text + this.query_Number.Text);
                }
            }

            if (this.query_SaleNumber.Text != "")
            {
                if (!FormValidate.IsNumber(this.query_SaleNumber.Text))
                {
                    CustomMessageBox.Show("按商品销售数量查询,请在文本框中输入表示数量的整数.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.query_SaleNumber.Focus();
                    this.query_SaleNumber.SelectAll();
                }
                else
                {
                    sb.Append(" and SaleNumber" + this.query_sign_SaleNumber.Text + this.query_SaleNumber.Text);
                }
            }

            // Replaces any class-tree filter, so a query searches all classes.
            this.whereConditions = new string[]
			{
				sb.ToString()
			};
            this.pageIndex = 0;
            this.recordCount = 0;
            this.BindDataGridView();
        }

        private void Delete()
        {
            // Acts only when exactly one row is selected. With zero or several rows selected it
            // does nothing, without a message.
            if (this.dgvList.SelectedRows.Count != 1)
            {
                return;
            }
            int num = int.Parse(this.dgvList.SelectedRows[0].Cells[1].Value.ToString());
            var bll = new CardByCount();
            // A commodity that has CardByCount rows for its ID cannot be deleted.
            DataTable dataTable = bll.GetList(num).Tables[0];
            if (dataTable.Rows.Count > 0)
            {
                CustomMessageBox.Show("对不起,此商品有充次记录,不能删除此商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The default button is No, so pressing Enter does not delete.
            DialogResult dialogResult = MessageBox.Show("您确定要删除此商品么?此操作不可恢复.注意:删除后此商品相关的消费数据统计会出现错乱", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.No)
            {
                return;
            }
            var serviceClass = new CommodityService();

            if (serviceClass.Delete(new int[] { num }))
            {
                CustomMessageBox.Show("商品已被删除.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                BindDataGridView();
            }
        }

        private void DeleteCommodities()
        {
            var commodities = new List<int>();
            foreach (DataGridViewRow row in this.dgvList.Rows)
            {
                // Reads EditedFormattedValue, so a box the user has just ticked counts even before
                // the edit is committed to the cell.
                if (Convert.ToBoolean((row.Cells[0] as DataGridViewCheckBoxCell).EditedFormattedValue))
                {
                    commodities.Add(Convert.ToInt32(row.Cells[1].Value));
                }
            }

            if (!commodities.Any())
            {
                CustomMessageBox.Show("请勾选要删除的商品", "提示");
                return;
            }

            // The whole checked set goes to one Delete call. The message warns that commodities
            // with CardByCount records will not be deleted.
            if (DialogResult.No == MessageBox.Show("您确定要删除勾选的商品么?此操作不可恢复.注意:删除后商品相关的消费数据统计会出现错乱\r\n\r\n如勾选的商品有充次记录，则该商品将不能删除", "删除确认",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
                return;
            }


            var serviceClass = new CommodityService();
            if (serviceClass.Delete(commodities.ToArray()))
            {
                CustomMessageBox.Show("所勾选的商品已被删除.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                BindDataGridView();
            }
        }

        private void Edit(int id)
        {
            FormCommodity formCommodity = new FormCommodity();
            // The edit dialog raises GoodsListRefresh to rebind this grid after it saves.
            formCommodity.GoodsListRefresh += BindDataGridView;
            formCommodity.CurrentGoodsID = id;
            formCommodity.StartPosition = FormStartPosition.CenterParent;
            formCommodity.ShowDialog(this);
        }

        private void toolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            // Context-menu handler shared by several items, which dispatches on the item Name.
            if (item == null || item.Name.IsNullOrEmptry())
            {
                return;
            }
            switch (item.Name)
            {
                case "ToolStripMenuItem_Edit":
                    // Uses the row selected by the right-click in dgvList_CellMouseClick.
                    var row = this.dgvList.SelectedRows[0];
                    Edit(int.Parse(row.Cells[1].Value.ToString()));
                    break;
                case "toolStripMenuItem_Delete":
                    this.Delete();
                    break;
            }
        }

        private void textBox_Key_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the keyword box runs the same query as the button.
                this.btnQuery_Click(null, null);
            }
        }

        private void toolStripButton_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripButton;
            // The "admin" account bypasses the check. Other users need the button's Tag wrapped in
            // commas inside Authority; for example, a Tag of "X" must appear as ",X," in that
            // string.
            if (LoginUser.Current.Account != "admin" && !LoginUser.Current.Authority.Contains("," + item.Tag.ToString() + ","))
            {
                CustomMessageBox.Show("对不起您的操作权限不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (item == null || item.Name.IsNullOrEmptry())
            {
                return;
            }
            switch (item.Name)
            {
                case "toolStripButton_Delete":
                    this.DeleteCommodities();
                    break;
                case "toolStripButton_Export":
                    // The export button opens the FastReport preview through Print, not the Excel
                    // export.
                    Print();
                    break;
                case "toolStripButton_ListShow":
                    FormCommodityFieldPreference formCommodityFieldPreference = new FormCommodityFieldPreference();
                    // After preferences are saved, only the columns are rebuilt. The bound
                    // DataTable stays, and the new columns pick up their data through
                    // DataPropertyName.
                    formCommodityFieldPreference.GridOrderSeted += FormatDataGridView;
                    formCommodityFieldPreference.ShowDialog();
                    break;
                case "toolStripButton_DataInput":
                    FormBatchImport formImport = new FormBatchImport();
                    formImport.GoodsListRefresh += BindDataGridView;
                    formImport.IsInputMember = false;
                    formImport.ShowDialog();
                    break;
                case "toolStripButton_ItemDiscount":
                    // Needs a selected row. The discount form receives the full model loaded by
                    // that row's ID.
                    if (dgvList.SelectedRows.Count == 0) return;
                    var service=new CommodityService();
                    FormDiscount formDiscount = new FormDiscount();
                    formDiscount.CurrentCommodityInfo = service.GetModel(int.Parse(dgvList.SelectedRows[0].Cells[1].Value.ToString()));
                    formDiscount.ShowDialog(); 
                    break;
            }
        }

        private string OpenFileDialog(string sType, string sFilter, string sFileName)
        {
            var saveFileDialog = new SaveFileDialog();
            string text = sFileName;
            // The suggested file name is the part after the last '.'. For example, "a.b" gives
            // "b". With no '.', LastIndexOf returns -1, num is 0, and the name is kept whole.
            int num = text.LastIndexOf(".") + 1;
            if (num > 0)
            {
                text = text.Substring(num, text.Length - num);
            }
            saveFileDialog.Title = "导出到" + sType;
            saveFileDialog.FileName = text;
            saveFileDialog.Filter = sFilter;
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            // An empty string means the user cancelled, and the caller checks for that.
            return "";
        }

        #region Excel
        private void alButton_excle_Click(object sender, EventArgs e)
        {
            // A grid with no rows is rejected here, so ExportExcel always has at least one row to
            // write the header from.
            if (this.dgvList.Rows.Count == 0)
            {
                CustomMessageBox.Show("表格中没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.exportFileName = this.OpenFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", "商品数据列表");
            if (this.exportFileName == string.Empty)
            {
                CustomMessageBox.Show("您必须选择一个存储位置并指定文件名.", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            this.formStateDiagram.LabText = "导出商品列表中..";
            // Handlers are removed before being added, so repeated exports keep one subscription
            // each instead of running ExportExcel once per earlier click.
            this.backgroundWorkerExport.DoWork -= this.ExportExcel;
            this.backgroundWorkerExport.ProgressChanged -= this.ExportProgress;
            this.backgroundWorkerExport.RunWorkerCompleted -= this.ExportFinish;
            this.backgroundWorkerExport.DoWork += this.ExportExcel;
            this.backgroundWorkerExport.ProgressChanged += this.ExportProgress;
            this.backgroundWorkerExport.RunWorkerCompleted += this.ExportFinish;
            this.backgroundWorkerExport.WorkerReportsProgress = true;
            // The worker must start before ShowDialog, because ShowDialog blocks until
            // ExportFinish closes the form.
            this.backgroundWorkerExport.RunWorkerAsync();
            this.formStateDiagram.ShowDialog();
        }

        private void ExportExcel(object sender, DoWorkEventArgs e)
        {
            IWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("商品列表");
            int rowCount = this.dgvList.RowCount;
            int columnCount = this.dgvList.ColumnCount;
            // Header cells and data cells get separate styles from NPOIHelper.
            ICellStyle style = NPOIHelper.CreateCellStyle(workbook, HSSFColor.Green.Index, 12, 1);
            ICellStyle iCellStyle = NPOIHelper.CreateCellStyle(workbook, HSSFColor.White.Index, 12, 255);
            IRow row = sheet.CreateRow(0);
            for (int i = 0; i < rowCount; i++)
            {
                IRow row2 = sheet.CreateRow(i + 1);
                // Progress is the share of rows done. For example, with 400 rows, row 200 reports
                // (200/400)×100 = 50.
                int progressPercentage = (int)((double)(i + 1) / (double)rowCount * 100.0);
                this.backgroundWorkerExport.ReportProgress(progressPercentage);
                // Starts at column 2, which skips the check box and ID columns, so sheet column
                // j-2 begins at 0.
                for (int j = 2; j < columnCount; j++)
                {
                    // The header row is filled during the first data row, so it has the same
                    // columns as the data.
                    if (i == 0)
                    {
                        ICell cell = row.CreateCell(j - 2);
                        // NPOI widths are in 1/256 of a character, so 3840 is 15 characters.
                        sheet.SetColumnWidth(j - 2, 3840);
                        cell.SetCellValue(this.dgvList.Columns[j].HeaderText);
                        cell.CellStyle = style;
                    }
                    ICell cell2 = row2.CreateCell(j - 2);
                    cell2.CellStyle = iCellStyle;
                    // Every value is written as text through ToString.
                    cell2.SetCellValue(this.dgvList.Rows[i].Cells[j].Value.ToString());
                }
            }
            try
            {
                // Only the file write and the open prompt are inside the try. Any error there is
                // reported in a message box instead of failing the worker.
                using (FileStream fileStream = File.Create(this.exportFileName))
                {
                    workbook.Write(fileStream);
                }
                DialogResult dialogResult = MessageBox.Show(string.Format("导出Excel到'{0}'成功,是否立刻打开这个文件?", this.exportFileName), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (DialogResult.OK == dialogResult)
                {
                    Excel.Open(this.exportFileName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ExportProgress(object sender, ProgressChangedEventArgs e)
        {
            // Raised on the UI thread by BackgroundWorker, so the progress label can be set here.
            this.formStateDiagram.LabText = "已完成 : % " + e.ProgressPercentage;
        }

        private void ExportFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the modal form returns control to alButton_excle_Click.
            this.formStateDiagram.Close();
        }
        #endregion

        private void query_Name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '\uFF10' && e.KeyChar <= '\uFF19')
            {
                e.KeyChar = (char)((int)e.KeyChar - 65248);
            }
        }

        private void textBox_Key_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same full-width-to-ASCII digit mapping as query_Name_KeyPress, for the keyword box.
            if (e.KeyChar >= '\uFF10' && e.KeyChar <= '\uFF19')
            {
                e.KeyChar = (char)((int)e.KeyChar - 65248);
            }
        }

        private void Print()
        {
            double num = 0.0;
            decimal num2 = 0M;
            System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
            // The FastReport template is XML. The node under the first child element holds the
            // data-source columns, and the second and third nodes under the second child element
            // hold the header and data text objects. All three are emptied and rebuilt from the
            // grid's columns.
            xmlDocument.Load(Application.StartupPath + "/ReportFiles/CommodityList.frx");
            System.Xml.XmlNode xmlNode = xmlDocument.DocumentElement.ChildNodes[0].ChildNodes[0];
            if (xmlNode.HasChildNodes)
            {
                xmlNode.InnerXml = "";
            }
            System.Xml.XmlNode xmlNode2 = xmlDocument.DocumentElement.ChildNodes[1].ChildNodes[1];
            if (xmlNode2.HasChildNodes)
            {
                xmlNode2.InnerXml = "";
            }
            System.Xml.XmlNode xmlNode3 = xmlDocument.DocumentElement.ChildNodes[1].ChildNodes[2];
            if (xmlNode3.HasChildNodes)
            {
                xmlNode3.InnerXml = "";
            }
            int num4 = 0;
            DataTable dataTable = new DataTable();
            StringBuilder stringBuilder = new StringBuilder();
            // Splits 1200 units of width evenly across the grid's columns. With 6 columns each
            // cell is 200 wide, and Left advances 0, 200, 400 and so on. Column 0 is skipped, so
            // the used width is less than 1200.
            int num5 = 1200 / this.dgvList.Columns.Count;
            for (int i = 0; i < this.dgvList.Columns.Count; i++)
            {
                string headerText = this.dgvList.Columns[i].HeaderText;
                string name = this.dgvList.Columns[i].Name;
                if (i >= 1)
                {
                    System.Xml.XmlElement xmlElement = xmlDocument.CreateElement("Column");
                    // The grid names its name column "GName", while the report data uses "Name".
                    if (name == "GName")
                    {
                        name = "Name";
                    }
                    xmlElement.SetAttribute("Name", name);
                    xmlElement.SetAttribute("DataType", "System.String");
                    xmlNode.AppendChild(xmlElement);
                    System.Xml.XmlElement xmlElement2 = xmlDocument.CreateElement("TextObject");
                    xmlElement2.SetAttribute("Name", "Text" + i);
                    xmlElement2.SetAttribute("Width", num5.ToString());
                    xmlElement2.SetAttribute("Left", num4.ToString());
                    xmlElement2.SetAttribute("Height", "25");
                    xmlElement2.SetAttribute("Text", headerText);
                    xmlElement2.SetAttribute("Border.Lines", "All");
                    xmlElement2.SetAttribute("VertAlign", "Center");
                    xmlElement2.SetAttribute("Font", "微软雅黑, 8pt");
                    xmlNode2.AppendChild(xmlElement2);
                    System.Xml.XmlElement xmlElement3 = xmlDocument.CreateElement("TextObject");
                    // Data cell names are offset by the column count, so they never clash with
                    // header names. With 6 columns, headers are Text1–Text5 and data cells are
                    // Text7–Text11.
                    xmlElement3.SetAttribute("Name", "Text" + (this.dgvList.Columns.Count + i));
                    xmlElement3.SetAttribute("Width", num5.ToString());
                    xmlElement3.SetAttribute("Left", num4.ToString());
                    xmlElement3.SetAttribute("Height", "25");
                    // Binds the cell to a column of the table registered as "Table", which is why
                    // the report table is renamed below.
                    xmlElement3.SetAttribute("Text", "[Table." + name + "]");
                    xmlElement3.SetAttribute("Border.Lines", "All");
                    xmlElement3.SetAttribute("VertAlign", "Center");
                    xmlElement3.SetAttribute("Font", "微软雅黑, 8pt");
                    xmlNode3.AppendChild(xmlElement3);
                    // The template is written back to disk, and report.Load reads that rewritten
                    // file.
                    xmlDocument.Save(Application.StartupPath + "/ReportFiles/CommodityList.frx");
                    num4 += num5;
                    dataTable.Columns.Add(name, typeof(string));
                    stringBuilder.Append("drst[" + name + "],");
                }
            }
            // Uses the grid's current filter across all pages, with an empty string when no filter
            // is set.
            DataSet reportList = new CommodityService().GetReportList(whereConditions == null ? "" : string.Join(" and ", whereConditions));
            foreach (DataRow dataRow in reportList.Tables[0].Rows)
            {
                // sumMoneys totals stock times sale price, and CountNumber totals stock, over the
                // whole filtered set.
                num2 += decimal.Parse(dataRow["Number"].ToString()) * decimal.Parse(dataRow["Price"].ToString());
                num += double.Parse(dataRow["Number"].ToString());
            }
            reportList.Tables[0].TableName = "Table";
            FastReport.Report report = new FastReport.Report();
            report.Load(Application.StartupPath + "/ReportFiles/CommodityList.frx");
            report.RegisterData(reportList);
            // sumNumber is the number of commodity rows in the report, not a quantity.
            report.SetParameterValue("sumNumber", reportList.Tables[0].Rows.Count);
            report.SetParameterValue("CountNumber", num);
            report.SetParameterValue("sumMoneys", num2);
            // Shows the preview and disposes the report once Show returns.
            report.Show();
            report.Dispose();
        }
    }
}
