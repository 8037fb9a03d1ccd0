/*
 * Lists consumption orders in a paged master grid and shows the goods of the selected order in a
 * detail grid. Search controls become an array of clause strings that OrderLogService.GetList
 * pages through; its record count then feeds the pager. A right-click menu on a master row can
 * settle pending orders, reprint a receipt, open the order for editing or revoke it. Settling goes
 * through a password dialog and then FormCheckout, and their callbacks read the master row that is
 * still selected. Shared fields carry the card, order code, batch totals, current order and pay
 * info between these callbacks and Print. Export writes a grid to an .xls file with NPOI on a
 * BackgroundWorker while a modal progress dialog is shown.
 */
using iMS.AppCore;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WinApp.Forms;
using WinApp.FormUI.Common;
using WinApp.FormUI.Controls;
using WinApp.FormUI.FormsMember;
using WinApp.FormUI.Helpers;

namespace WinApp.FormUI.Payment
{
    /// <summary>
    /// 会员消费记录
    /// </summary>
    public partial class FormConsumptionHistory : Form
    {

        #region 字段属性
        /// <summary>
        /// 导出订单详情时的明细表头标志(0:写入表头)
        /// </summary>
        private int detailHeaderFlag;
        /// <summary>
        /// 导出类型(3:导出订单详情)
        /// </summary>
        private int exportType;
        /// <summary>
        /// 当前选择的订单 卡号
        /// </summary>
        private string _CardID = "";
        /// <summary>
        /// 订单号
        /// </summary>
        private string _OrderCode = "";
        /// <summary>
        /// Member used for checkout and printing. Each menu action that needs it reloads it from
        /// MemberService, or for a walk-in customer builds it in memory, before use.
        /// </summary>
        public ModelMember CurrentMemInfo = null;//当前查询的会员
        /// <summary>
        /// Zero-based page passed to GetList. It is reset to 0 by a new query and set by the pager.
        /// </summary>
        private int pageIndex;
        /// <summary>
        /// BindPagerMaster copies this into the pager, replacing the page size of 10 set in the
        /// designer.
        /// </summary>
        private int pageSize = 20;
        /// <summary>
        /// Filled by reference inside GetList during LoadGridMaster and then handed to the pager,
        /// so it is only current after a load.
        /// </summary>
        private int recordCount;
        private bool _IsPrint = false; //是否需要立即打印
        public int CurrentHistType = 0;//当前历史类型
        /// <summary>
        /// Grid picked by the export menu and read by ExportExcel on the worker thread.
        /// </summary>
        private DataGridView exportGrid;
        /// <summary>
        /// Batch figures gathered by PasswordConfirm and used by PayConfirmAll, which clears them
        /// afterwards.
        /// </summary>
        private decimal pendingTotalMoney = 0;
        private int pendingTotalPoint = 0;
        private int pendingOrderCount = 0;

        /// <summary>
        /// Target file chosen in the save dialog. An empty string means the user cancelled.
        /// </summary>
        private string exportFilePath = "";
        /// <summary>
        /// One progress dialog is reused for every export. ExportProgress updates it and
        /// ExportFinish closes it.
        /// </summary>
        private FormStateDiagram formStateDiagram = new FormStateDiagram();
        /// <summary>
        /// The order and its detail rows that Print reads. They are set just before each call to
        /// Print.
        /// </summary>
        private ModelOrderLog currentOrder = null;
        private DataTable currentOrderDetails;
        /// <summary>
        /// Comma-separated list of quoted order codes, for example 'A1','A2', handed to the batch
        /// update.
        /// </summary>
        private string pendingOrderCodes = "";
        private string batchPayInfo = "";
        /// <summary>
        /// Text of the form card|cash|credit|voucher that goes on the printed receipt.
        /// </summary>
        private string payInfo = "";

        #endregion

        #region 窗体事件
        /// <summary>
        /// 
        /// </summary>
        public FormConsumptionHistory()
        {
            // Builds the designer controls. Everything below relies on the column names and order
            // set up there.
            InitializeComponent();
            // With auto-generation off, binding a DataTable fills only the designer columns whose
            // DataPropertyName matches a table column.
            this.dgvDetail.AutoGenerateColumns = false;//去掉自动创建的列
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConsumptionHistory_Load(object sender, EventArgs e)
        {
            // Both pickers are ticked so GetSearchCriteria adds the date range. The initial range
            // runs from one day ago to now.
            this.dateTimePickerBegin.Checked = true;
            this.dateTimePicker_End.Checked = true;
            this.dateTimePickerBegin.Value = DateTime.Now.AddDays(-1);
            this.dateTimePicker_End.Value = DateTime.Now;
            // The combos must be filled before the first query, because GetSearchCriteria reads
            // their SelectedIndex and SelectedItem.
            this.LoadOrderType();
            this.LoadPayType();

            //查询数据
            this.btnQuery_Click(null, null);
        }

        /// <summary>
        /// 加载明细
        /// </summary>
        private void LoadGridMaster()
        {
            #region 查询添加Grid
            // Fetches one page of orders, rebuilds the master rows, and selects and expands the
            // first row when there is one.
            OrderLogService _OrderLogService = new OrderLogService();

            // Tables[0] holds the page of rows, and the ref argument receives the total row count
            // that the pager needs.
            DataTable dt = _OrderLogService.GetList(pageSize, pageIndex, GetSearchCriteria(), ref recordCount).Tables[0];
            // Old rows are removed first. Detaching the detail grid stops the goods of the
            // previous order from staying on screen when the new page is empty.
            dgvMaster.Rows.Clear();
            dgvDetail.DataSource = null;//清除详细内容
            foreach (DataRow dr in dt.Rows)
            {
                // Values are given by position, so they must follow the designer column order.
                // Other handlers read the result by index: 0 is the ID, 1 the order code, 2 the
                // card, 5 the discounted amount and 9 the pay-type name from PayHelper.ToPayName.
                // DiscountMoney fills both amount columns. OrderType "0", "1", "2" and "8" get
                // their own labels, and any other value, such as "3", shows as 快速消费.
                dgvMaster.Rows.Add(new object[] {dr["ID"].ToString(),
                                               dr["OrderCode"].ToString(),
                                               dr["CardID"].ToString(),
                                               dr["MemName"].ToString(),
                                               decimal.Parse(dr["TotalMoney"].ToString()).Format(),//总金额   
                                               decimal.Parse(dr["DiscountMoney"].ToString()).Format(),//折后金额  
                                               decimal.Parse(dr["DiscountMoney"].ToString()).Format(),//实际支付金额
                                               dr["TotalNumber"].ToString(),
                                               dr["GavePoint"].ToString(),
                                               PayHelper.ToPayName(int.Parse(dr["PayType"].ToString())),
                                               dr["OrderType"].ToString()=="0"?"普通消费":
                                               dr["OrderType"].ToString() == "1"?"计次消费":
                                               dr["OrderType"].ToString() == "2"?"退货":
                                               dr["OrderType"].ToString() == "8" ? "积分返现" : "快速消费",
                                               Convert.ToDateTime(dr["CreateTime"]).Format(),
                                               dr["Remark"].ToString()
                });
            }

            //默认选择第一行，并且需要加载订单详情
            if (dgvMaster.Rows.Count > 0)
            {
                // Selecting the row first matters because LoadGridDetail only works when exactly
                // one row is selected.
                this.dgvMaster.Rows[0].Selected = true; //主界面显示第一条数据
                LoadGridDetail();
            }
            #endregion
        }

        /// <summary>
        /// 添加商品列表
        /// </summary>
        private void LoadGridDetail()
        {
            // Does nothing unless exactly one master row is selected.
            if (this.dgvMaster.SelectedRows.Count != 1) return;

            //订单的详细信息
            string orderCode = this.dgvMaster.SelectedRows[0].Cells["Column_OrderCode"].Value.ToString();//订单编号
            // Looks up the goods by the order code text in the selected row.
            DataTable dtGoodsList = new iMS.AppCore.OrderDetailService().GetOrderDetailByOrderCode(orderCode);//得到订单明细
            // When the service returns null the grid keeps its current DataSource, which
            // LoadGridMaster has already set to null.
            if (dtGoodsList != null)
            {
                this.dgvDetail.DataSource = dtGoodsList;//绑定数据
            }
        }

        /// <summary>
        /// 绑定分页
        /// </summary>
        private void BindPagerMaster()
        {
            // Must run after LoadGridMaster, because recordCount is only refreshed there.
            this.pagerMaster.PageSize = pageSize;//每页显示数
            this.pagerMaster.CurrentPage = pageIndex;//当前第几页
            this.pagerMaster.RecordCount = recordCount;//总记录数
            // Lets the pager rebuild its display from the three values above.
            this.pagerMaster.PagerBind();//整合数据然后绑定
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <returns></returns>
        private string[] GetSearchCriteria()
        {
            // Each condition is added only when its control is filled or ticked. With none set, an
            // empty array is returned.
            List<string> list = new List<string>();
            if (!String.IsNullOrEmpty(this.txtCardNumber.Text.Trim()))
            {
                // Card text is trimmed and has its quotes doubled before it goes into the quoted
                // literal.
                list.Add(String.Format("CardID = '{0}'", EscapeSql(this.txtCardNumber.Text.Trim())));
            }
            if (this.dateTimePickerBegin.Checked)
            {
                // The # marks are Access date literals. The lower bound is moved back one second
                // so a row created at the exact start time is still included.
                list.Add(String.Format("CreateTime >= #{0}#", this.dateTimePickerBegin.Value.AddSeconds(-1).FormatAccess()));
            }
            if (this.dateTimePicker_End.Checked)
            {
                // The upper bound is the picker value plus one day minus one second. An end value
                // of 14:30 therefore admits rows up to 14:29:59 on the following day, because the
                // picker keeps its time of day.
                list.Add(String.Format("CreateTime <= #{0}#", this.dateTimePicker_End.Value.AddDays(1).AddSeconds(-1).FormatAccess()));
            }
            // Index 0 is the placeholder entry, which means no filter. Any other entry contributes
            // the int stored in its DictionaryEntry.
            if (this.cboOrderType.SelectedIndex != 0)
            {
                list.Add(String.Format("OrderType = {0}", (this.cboOrderType.SelectedItem as DictionaryEntry?).Value.Value));
            }
            if (this.cboPayType.SelectedIndex != 0)
            {
                // Same pattern as the order type: the stored pay-type number is inserted unquoted.
                list.Add(String.Format("PayType = {0}", (this.cboPayType.SelectedItem as DictionaryEntry?).Value.Value));
            }
            if (!string.IsNullOrEmpty(this.txtRemark.Text))
            {
                // Substring match on the trimmed remark, with its quotes doubled.
                list.Add(string.Format("Remark like '%{0}%'", EscapeSql(this.txtRemark.Text.Trim())));
            }
            return list.ToArray();
        }

        /// <summary>
        /// 转义查询条件中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside its quoted literal, for example
            // a'b becomes a''b. Null is passed through.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 加载支付方式
        /// </summary>
        protected void LoadPayType()
        {
            // Each item is a DictionaryEntry whose Key is the label and whose Value is the number
            // used in the filter. The -1 entry at index 0 stands for no filter.
            this.cboPayType.Items.Add(new DictionaryEntry("---请选择---", -1));
            this.cboPayType.Items.Add(new DictionaryEntry("余额", 1));
            this.cboPayType.Items.Add(new DictionaryEntry("现金", 2));
            this.cboPayType.Items.Add(new DictionaryEntry("银行卡", 3));
            this.cboPayType.Items.Add(new DictionaryEntry("代金券", 4));
            this.cboPayType.Items.Add(new DictionaryEntry("联合", 5));
            this.cboPayType.Items.Add(new DictionaryEntry("挂账", 10));
            this.cboPayType.Items.Add(new DictionaryEntry("挂单", 11));
            this.cboPayType.Items.Add(new DictionaryEntry("计次", 100));//系统常量 收银界面'计次消费'
            // Key is shown in the list, while GetSearchCriteria reads the selected entry's Value
            // directly.
            this.cboPayType.DisplayMember = "Key";
            this.cboPayType.ValueMember = "Value";
            // Starts on the placeholder so the first query is unfiltered by pay type.
            this.cboPayType.SelectedIndex = 0;
        }
        /// <summary>
        /// 加载消费类型
        /// </summary>
        protected void LoadOrderType()
        {
            // Same layout as LoadPayType. The placeholder at index 0 means no order-type filter.
            this.cboOrderType.Items.Add(new DictionaryEntry("---请选择---", -1));
            this.cboOrderType.Items.Add(new DictionaryEntry("普通消费", 0));
            this.cboOrderType.Items.Add(new DictionaryEntry("计次消费", 1));
            this.cboOrderType.Items.Add(new DictionaryEntry("消费退货", 2));
            this.cboOrderType.Items.Add(new DictionaryEntry("快速消费", 3));
            //积分兑换现金
            this.cboOrderType.Items.Add(new DictionaryEntry("积分返现", 8));
            // Key is shown in the list, and the Value is read back by GetSearchCriteria.
            this.cboOrderType.DisplayMember = "Key";
            this.cboOrderType.ValueMember = "Value";
            this.cboOrderType.SelectedIndex = 0;
        }
        #endregion

        #region 事件函数
        /// <summary>
        /// 分页控件事件
        /// </summary>
        /// <param name="e"></param>
        private void pager_EventPaging(PagingEventArgs e)
        {
            // Only the page changes here. The pager itself is not re-bound, since the record count
            // is unchanged.
            this.pageIndex = e.PageIndex;//获得当前页
            this.LoadGridMaster();//加载数据
            this.dgvMaster.Focus();
        }

        /// <summary>
        /// 单击主窗口的Dgv,释放右键菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewMaster_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex of -1 is a click on the column header, which has no order row.
            if (e.RowIndex == -1)
            {
                return;
            }
            //选中此行
            this.dgvMaster.Rows[e.RowIndex].Selected = true;

            // Card (cell 2) and order code (cell 1) are stored on every click, left or right. The
            // menu handlers then use these stored values.
            _CardID = this.dgvMaster.Rows[e.RowIndex].Cells[2].Value.ToString();
            _OrderCode = this.dgvMaster.Rows[e.RowIndex].Cells[1].Value.ToString();
            if (e.Button == MouseButtons.Right)
            {
                // Cell 9 is the pay-type column, so this holds the pay-type name that
                // LoadGridMaster wrote there.
                var type = this.dgvMaster.Rows[e.RowIndex].Cells[9].Value.ToString();//类型

                // 释放菜单
                this.contextMenuStripMaster.Items.Clear();
                // Orders held as 挂单 or 挂账 get the settle and edit actions. A card value of "0"
                // marks a walk-in customer, who cannot settle all orders at once.
                if (type == "挂单" || type == "挂账")
                {
                    this.contextMenuStripMaster.Items.Add("结算此订单", null, new EventHandler(this.contextMenuStripMaster_ItemClick));
                    //散客不能结算全部订单
                    if (_CardID != "0")
                        this.contextMenuStripMaster.Items.Add("结算此会员所有订单", null, new EventHandler(this.contextMenuStripMaster_ItemClick));
                    this.contextMenuStripMaster.Items.Add("修改此会员挂账/挂单订单", null, new EventHandler(this.contextMenuStripMaster_ItemClick));
                }
                else
                {
                    // Reprinting is offered only for orders that are not pending, and only when
                    // printing is enabled in the config.
                    if (SysConfig.Printing.Enabled == true)
                    {
                        this.contextMenuStripMaster.Items.Add("重打印小票", null, new EventHandler(this.contextMenuStripMaster_ItemClick));
                    }
                }
                // Revoking is offered for every order type.
                this.contextMenuStripMaster.Items.Add("撤销此订单", null, new EventHandler(this.contextMenuStripMaster_ItemClick));
                // 以鼠标所在的位置来显示控件                
                Point p = dgvMaster.PointToClient(Cursor.Position); //取鼠标相对于控件的位置
                // Shows the menu at the cursor position, converted into grid coordinates.
                this.contextMenuStripMaster.Show(this.dgvMaster, p);
            }
            else
            {
                // A left click shows the goods of the clicked order. A right click only selects
                // the row.
                LoadGridDetail();
            }
        }


        /// <summary>
        /// Dispatches on the menu text, so each case string must match a label added in
        /// dataGridViewMaster_CellMouseClick exactly.
        /// </summary>
        private void contextMenuStripMaster_ItemClick(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            switch (item.Text.Trim())
            {
                // Reloads the selected order and its details from the database, then prints them
                // with _IsPrint forced on.
                case "重打印小票":
                    {
                        int id; //订单id
                        // Members are reloaded by card. Walk-in orders, with card "0", get a
                        // placeholder member built below.
                        if (_CardID != "0")
                        {
                            //如果为会员 有可能打印积分等信息 当前消费历史窗体无法获取此类信息
                            id = int.Parse(this.dgvMaster.SelectedRows[0].Cells[0].Value.ToString());
                            OrderLogService _OrderLogService = new OrderLogService();
                            this.currentOrder = _OrderLogService.GetModel(id);//获得订单信息
                            payInfo = currentOrder.PayInfo;
                            CurrentMemInfo = new MemberService().GetModel(_CardID);

                            this.currentOrderDetails = new iMS.AppCore.OrderDetailService().GetList("orderCode='" + EscapeSql(currentOrder.OrderCode) + "'").Tables[0];//获得订单详细
                            _IsPrint = true;//需要打印

                            this.Print();
                        }
                        else
                        {
                            // Placeholder member for walk-in orders, so Print has a
                            // CurrentMemInfo.CardID to pass on.
                            ModelMember _member = new ModelMember();
                            _member.CardID = "0";
                            _member.Name = "散客消费";
                            _member.Money = 0;

                            id = int.Parse(this.dgvMaster.SelectedRows[0].Cells[0].Value.ToString());
                            OrderLogService _OrderLogService = new OrderLogService();
                            this.currentOrder = _OrderLogService.GetModel(id);//获得订单信息
                            payInfo = currentOrder.PayInfo;
                            CurrentMemInfo = _member;

                            this.currentOrderDetails = new iMS.AppCore.OrderDetailService().GetList("orderCode='" + EscapeSql(currentOrder.OrderCode) + "'").Tables[0];//获得订单详细
                            _IsPrint = true;//需要打印

                            this.Print();
                        }
                        break;
                    }
                // Loads the member and attaches the level whose ID matches LevelID, then continues
                // in PasswordConfirm. If no level matches, MemberLevel stays as GetModel returned
                // it.
                case "结算此会员所有订单":
                    {
                        //输入密码
                        FormPasswordConfirm f_password = new FormPasswordConfirm();

                        //获得打折信息
                        CurrentMemInfo = new MemberService().GetModel(_CardID);
                        // Stops with a message when no level list can be read, because the
                        // discount data is needed later.
                        List<ModelMemberLevel> memberLevelList = new MemberLevelService().GetCardLevelList();
                        if (memberLevelList == null || memberLevelList.Count <= 0)
                        {
                            CustomMessageBox.Show("获取会员打折信息失败");
                            return;
                        }
                        else
                        {
                            foreach (var item_memberlevel in memberLevelList)
                            {
                                if (item_memberlevel.ID == CurrentMemInfo.LevelID)
                                {
                                    CurrentMemInfo.MemberLevel = item_memberlevel;
                                    break;
                                }
                            }
                        }

                        f_password.CurrentMember = CurrentMemInfo;

                        // A new dialog is created on each click, so this subscription is never
                        // added twice.
                        f_password.Confirmed += this.PasswordConfirm;

                        //如果需要输入密码的话  确认密码 并且是会员
                        if (SysConfig.Membership.RequirePassword)
                        {
                            // When a password is required, PasswordConfirm runs only if the dialog
                            // raises Confirmed. Otherwise it is called at once with true.
                            f_password.ShowDialog();
                        }
                        else
                        {
                            PasswordConfirm(true);
                        }

                        break;
                    }
                case "修改此会员挂账/挂单订单":
                    {
                        // Opens the selected order for editing in the consumption form, keyed by
                        // the stored order code.
                        FormMain.Jump(new FormCommodityConsumption() { OrderCode = this._OrderCode, Tag = "CommodityConsumption" });
                        break;
                    }
                case "结算此订单":
                    {
                        // The answer decides _IsPrint, which Print checks after PayConfirm
                        // succeeds. Cancel stops before any state changes.
                        DialogResult dr = System.Windows.Forms.MessageBox.Show("结算此订单时是否打印小票?\r\n[是]:结算并打印小票\n[否]:结算但不打印小票\n[取消]:取消操作", "提示", MessageBoxButtons.YesNoCancel);
                        if (dr == DialogResult.Cancel)
                        {
                            return;
                        }

                        if (dr == DialogResult.Yes)
                        {
                            this._IsPrint = true;
                        }
                        else
                        {
                            this._IsPrint = false;
                        }
                        //输入密码
                        FormPasswordConfirm f_password = new FormPasswordConfirm();

                        //获得打折信息
                        CurrentMemInfo = new MemberService().GetModel(_CardID);
                        //散客不需要获取积分比例
                        if (CurrentMemInfo.CardID != "0")
                        {
                            // Only members get their point ratio loaded. PayConfirm later divides
                            // by it.
                            CurrentMemInfo.MemberLevel.Point = MemberLevelHelper.IDToPoint(CurrentMemInfo.LevelID);
                        }

                        f_password.CurrentMember = CurrentMemInfo;

                        // The single-order path goes through Checkout and then PayConfirm.
                        f_password.Confirmed += this.Checkout;

                        //如果需要输入密码的话  确认密码 并且是会员
                        if (SysConfig.Membership.RequirePassword && CurrentMemInfo.CardID != "0")
                        {
                            // Walk-in orders skip the password even when the config requires one.
                            f_password.ShowDialog();
                        }
                        else
                        {
                            Checkout(true);
                        }
                        break;
                    }
                case "撤销此订单":
                    {
                        // Reads the hidden ID column by name. Column order does not matter here.
                        int id = int.Parse(this.dgvMaster.SelectedRows[0].Cells[this.Column_ID.Name].Value.ToString());

                        if (System.Windows.Forms.MessageBox.Show("您确定要撤销此订单么?\n撤销订单会将扣除的会员余额,赠送的积分,商品数量等信息还原,确定撤销么?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // If Delete returns false, the failure message below is shown and the
                            // grid is not reloaded.
                            if (new iMS.AppCore.OrderLogService().Delete(id))
                            {
                                // Row values are read before LoadGridMaster clears the rows, so
                                // the log entry can still include them.
                                string _OrderCode = this.dgvMaster.SelectedRows[0].Cells[this.Column_OrderCode.Name].Value.ToString();
                                string discountMoney = this.dgvMaster.SelectedRows[0].Cells[this.Column_Discount.Name].Value.ToString();
                                string dataTime = this.dgvMaster.SelectedRows[0].Cells[this.Column_CreateTime.Name].Value.ToString();

                                CustomMessageBox.Show("订单撤销成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                //如果是会员查询 需要重置会员的金额等信息
                                ModelMember memberInfo = new ModelMember();
                                //如果不是散客消费
                                if (this.dgvMaster.SelectedRows[0].Cells[2].Value.ToString() != "0")
                                {
                                    memberInfo = new MemberService().GetModel(this.dgvMaster.SelectedRows[0].Cells[2].Value.ToString());
                                    // For members, the member is reloaded and then passed to
                                    // MemberLevelHelper.UpdateMemberLevel with the argument 1.
                                    MemberLevelHelper.UpdateMemberLevel(1, memberInfo);
                                }

                                // Records the revoked order's code, paid amount and time in the
                                // system log.
                                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "订单历史", DbOperation.Delete, string.Format("撤销订单,订单号:{0}订单金额:{1}订单时间:{2}", _OrderCode, discountMoney, dataTime), DateTime.Now));


                                // Reloads the current page and re-binds the pager, because the
                                // record count has changed.
                                this.LoadGridMaster();//加载数据
                                this.BindPagerMaster();//绑定数据

                                return;
                            }

                            CustomMessageBox.Show("订单撤销失败,请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 导出Excel文件合并处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenuStripExport_ItemClick(object sender, EventArgs e)
        {
            // Items without a Tag are ignored. Each export item carries "1", "2" or "3".
            ToolStripMenuItem tool = sender as ToolStripMenuItem;
            if (tool == null || tool.Tag == null)
                return;

            // Reset so that only item 3 adds the goods of each order below its row.
            exportType = 0;
            // The tag is read as base 16, which for these single digits gives the same numbers as
            // decimal.
            switch (Convert.ToInt32(tool.Tag.ToString(), 16))
            {
                case 1:
                    exportGrid = dgvMaster;
                    break;
                case 2:
                    exportGrid = dgvDetail;
                    break;
                case 3:
                    exportGrid = dgvMaster;
                    exportType = 3;
                    break;
            }

            // An empty grid stops the export before the save dialog appears.
            if (exportGrid.Rows.Count <= 0)
            {
                CustomMessageBox.Show("没有数据,无法导出数据!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            //选择
            exportFilePath = OpenFileDialog("Microsoft Excel Document", "Microsoft Excel|*.xls", "会员订单数据");
            // An empty path is how OpenFileDialog reports that the user cancelled.
            if (exportFilePath == "")
            {
                CustomMessageBox.Show("您必须选择一个存储位置并指定文件名.", "提醒", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            formStateDiagram.LabText = "导出订单信息..";
            // Handlers are removed before being added again, so repeated exports attach each
            // handler only once.
            backgroundWorker.DoWork -= ExportExcel;
            backgroundWorker.ProgressChanged -= ExportProgress;
            backgroundWorker.RunWorkerCompleted -= ExportFinish;
            backgroundWorker.DoWork += ExportExcel;
            backgroundWorker.ProgressChanged += ExportProgress;
            backgroundWorker.RunWorkerCompleted += ExportFinish;
            backgroundWorker.WorkerReportsProgress = true;
            // Starts ExportExcel on the worker. ShowDialog then blocks this handler until
            // ExportFinish closes the dialog.
            backgroundWorker.RunWorkerAsync();
            formStateDiagram.ShowDialog();
        }

        #endregion

        #region 自定义函数

        /// <summary>
        /// 结算会员所有挂账/挂单订单前检验密码
        /// </summary>
        /// <param name="correct"></param>
        private void PasswordConfirm(bool correct)
        {
            // Totals every order of the selected card that has the same pending pay type, then
            // opens checkout for the whole sum.
            if (correct)
            {
                string CardID = this.dgvMaster.SelectedRows[0].Cells[2].Value.ToString();//会员卡号
                string payName = this.dgvMaster.SelectedRows[0].Cells[9].Value.ToString();//类型
                decimal totalDiscountMoney = 0;
                DataSet ds;

                // PayType 11 is used for 挂单 and 10 for anything else, matching the numbers in
                // LoadPayType.
                if (payName == "挂单")
                {
                    ds = new iMS.AppCore.OrderLogService().GetList(" OrderLog.CardID='" + EscapeSql(CardID) + "' and OrderLog.PayType=11 ");//此卡的挂单消费记录
                }
                else
                {
                    ds = new iMS.AppCore.OrderLogService().GetList(" OrderLog.CardID='" + EscapeSql(CardID) + "' and OrderLog.PayType=10 ");//此卡的挂账消费记录
                }

                pendingOrderCodes = ""; pendingTotalPoint = 0;//收银窗口关闭未付款时,上次的合计不带入
                // Sums DiscountMoney and GavePoint over all matching orders and collects their
                // codes.
                foreach (DataRow rows in ds.Tables[0].Rows)
                {
                    totalDiscountMoney += decimal.Parse(rows["DiscountMoney"].ToString());//合计挂单总额
                    pendingTotalPoint += int.Parse(rows["GavePoint"].ToString());//合计积分
                    // The first code is added without a comma. Codes A1 and A2 therefore give
                    // 'A1','A2'.
                    if (pendingOrderCodes.Length <= 1)
                    {
                        pendingOrderCodes += "'" + rows["OrderCode"] + "'";
                    }
                    else
                    {
                        pendingOrderCodes += ",'" + rows["OrderCode"] + "'";
                    }
                }
                // Count of the pending orders. PayConfirmAll divides each payment part by this
                // number, so it must not be 0 there.
                pendingOrderCount = ds.Tables[0].Rows.Count;//消费记录的笔数

                // Kept in a field so that PayConfirmAll can compare it with the selected order and
                // pass it to the batch update.
                pendingTotalMoney = totalDiscountMoney;//传值

                //弹出窗口挂账收银界面
                FormCheckout _FormCheckOut = new FormCheckout(pendingTotalMoney, false, this.CurrentMemInfo);
                totalDiscountMoney = 0;
                // The second argument is false for the batch path, and the result is handled by
                // PayConfirmAll.
                _FormCheckOut.PayConfirmed += this.PayConfirmAll;
                _FormCheckOut.ShowDialog(this);
            }
        }

        /// <summary>
        /// 收银窗口确认付款后一系列操作(结算会员所有订单)
        /// </summary>
        /// <param name="payType"></param>
        /// <param name="payMoney"></param>
        private void PayConfirmAll(OrderPayType payType, decimal payMoney, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero)
        {

            // The selected master row is still the one that was right-clicked, because the dialogs
            // are modal.
            int id = int.Parse(this.dgvMaster.SelectedRows[0].Cells[0].Value.ToString());
            string CardID = this.dgvMaster.SelectedRows[0].Cells[2].Value.ToString();//会员卡号


            OrderLogService _OrderLogService = new OrderLogService();
            // Only the selected order is loaded as a model. Its code is used for the log and the
            // detail lookup.
            this.currentOrder = _OrderLogService.GetModel(id);//获得订单信息

            // Points are recalculated from payMoney when the batch total differs from this order's
            // own amount and the config allows it. For example, 250 paid with a ratio of 10 gives
            // 25 points, and a ratio of 0 gives 0 points.
            if (pendingTotalMoney != currentOrder.DiscountMoney && SysConfig.Payment.AllowChangeMoneyAdPoint && CurrentMemInfo != null)
            {
                //重新计算消费所得积分
                currentOrder.GavePoint = CurrentMemInfo.MemberLevel.Point == 0
               ? 0 : int.Parse(Math.Floor((decimal.Parse(payMoney.ToString()) / CurrentMemInfo.MemberLevel.Point)).ToString());
            }

            currentOrder.PayType = payType;
            currentOrder.DiscountMoney = payMoney;//现金支付数额
            // Each payment part is split evenly across the pending orders. For example, 100 paid
            // over 3 orders stores 33.333… per order. moneyZero is not included.
            batchPayInfo = (payCard / pendingOrderCount) + "|" + (payCash / pendingOrderCount) + "|" + (payCredit / pendingOrderCount) + "|" + (payVoucher / pendingOrderCount);

            // The batch update receives the card, the order count, the quoted code list, the
            // totals and each payment part, not the currentOrder model.
            if (_OrderLogService.Update(CardID, pendingOrderCount, pendingOrderCodes, pendingTotalMoney, pendingTotalPoint, payType, payCard, payCash, payCredit, payVoucher))
            {
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "订单结算", DbOperation.Update, "挂单结算成功,订单号:" + currentOrder.OrderCode, DateTime.Now));

                // Reloads the member by ID so later actions see the updated balance.
                CurrentMemInfo = new MemberService().GetModel(CurrentMemInfo.ID);//更新会员信息

                //获得[订单详细列表]
                currentOrderDetails = new iMS.AppCore.OrderDetailService().GetList("orderCode='" + EscapeSql(currentOrder.OrderCode) + "'").Tables[0];


                // The batch path refreshes the grid but does not call Print.
                this.LoadGridMaster();//加载数据
                this.BindPagerMaster();//绑定数据

            }
            else
            {
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "订单结算", DbOperation.Update, "挂单结算失败", DateTime.Now));
            }

            // Cleared after success and after failure alike, so a later batch starts from zero.
            pendingOrderCodes = "";
            pendingTotalPoint = 0;
            pendingTotalMoney = 0;
        }
        /// <summary>
        /// 结算单个挂单订单前检验窗口密码合法性
        /// </summary>
        /// <param name="ok"></param>
        private void Checkout(bool ok)
        {
            // Opens checkout for the selected order's discounted amount. The second argument tells
            // FormCheckout whether this is a walk-in order.
            if (ok)
            {
                // Cell 5 holds formatted text, so any ￥ sign is removed before parsing. For
                // example, ￥120.00 parses as 120.00.
                decimal discountMoney = decimal.Parse(this.dgvMaster.SelectedRows[0].Cells[5].Value.ToString().Replace("￥", ""));

                FormCheckout _FormCheckOut = new FormCheckout(discountMoney, this._CardID == "0", CurrentMemInfo);
                _FormCheckOut.PayConfirmed += this.PayConfirm;
                _FormCheckOut.ShowDialog(this);
            }
        }

        /// <summary>
        /// 收银窗口确认付款后一系列操作
        /// </summary>
        /// <param name="payType"></param>
        /// <param name="payMoney"></param>
        private void PayConfirm(OrderPayType payType, decimal payMoney, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero)
        {
            // Reloads the selected order so the update starts from stored values.
            int id = int.Parse(this.dgvMaster.SelectedRows[0].Cells[0].Value.ToString());
            OrderLogService _OrderLogService = new OrderLogService();
            this.currentOrder = _OrderLogService.GetModel(id);//获得订单信息

            // Same point recalculation as in PayConfirmAll, but compared with the payment for this
            // single order.
            if (payMoney != currentOrder.DiscountMoney && SysConfig.Payment.AllowChangeMoneyAdPoint && CurrentMemInfo != null)
            {
                //重新计算消费所得积分
                currentOrder.GavePoint = CurrentMemInfo.MemberLevel.Point == 0
               ? 0 : int.Parse(Math.Floor((decimal.Parse(payMoney.ToString()) / CurrentMemInfo.MemberLevel.Point)).ToString());
            }

            currentOrder.PayType = payType;
            currentOrder.DiscountMoney = payMoney;//现金支付数额
            // Text for the receipt, for example 50|20|0|0 for card 50 and cash 20.
            payInfo = payCard + "|" + payCash + "|" + payCredit + "|" + payVoucher;

            // The details are refreshed, the receipt printed and the grid reloaded only when the
            // update succeeds.
            if (_OrderLogService.Update(this.currentOrder, payCard, payCash, payCredit, payVoucher))
            {
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "订单结算", DbOperation.Update, "挂单结算成功,订单号:" + currentOrder.OrderCode, DateTime.Now));

                CurrentMemInfo = new MemberService().GetModel(CurrentMemInfo.ID);//更新会员信息

                //获得[订单详细列表]
                currentOrderDetails = new iMS.AppCore.OrderDetailService().GetList("orderCode='" + EscapeSql(currentOrder.OrderCode) + "'").Tables[0];


                // 打印小票
                this.Print();
                // 重新绑定
                LoadGridMaster();
                // 重新设置分页
                BindPagerMaster();
            }
            else
            {
                new SysLogService().Add(new ModelSysLog(LoginUser.Current, "订单结算", DbOperation.Update, "挂单结算失败,订单号:" + currentOrder.OrderCode, DateTime.Now));
            }
        }

        /// <summary>
        /// 打印订单小票
        /// </summary>
        private void Print()
        {
            //打印
            if (!this._IsPrint)
                return;
            //硬件问题会导致程序假死
            ThreadDelegator.Execute(() =>
            {
                // The fields are read when the delegate runs, not when Print is called.
                ModelOrderLog orderInfo = this.currentOrder;
                DataTable orderDetailList = this.currentOrderDetails;//订单详细列表
                string scoreCash = this.payInfo;
                Printing p = new Printing();
                // Count-based payments print a count receipt without pay info. All other pay types
                // print the order receipt with payInfo.
                if (this.currentOrder.PayType != OrderPayType.CountPay)
                {
                    //打印请款单
                    p.OrderPrint(orderInfo, orderDetailList, CurrentMemInfo.CardID, scoreCash);
                }
                else
                {
                    //打印次数小票
                    p.OrderCountPrint(orderInfo, orderDetailList, CurrentMemInfo.CardID);
                }
            });
        }

        /// <summary>
        /// 窗体激活时异地文本框光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormConsumptionHistory_Activated(object sender, EventArgs e)
        {
            // Each time the form is activated, the cursor returns to the card box so a card can be
            // entered straight away.
            this.txtCardNumber.Focus();
            this.txtCardNumber.Select();
        }

        /// <summary>
        /// 查询按钮响应函数 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A new search always starts on the first page. Loading before binding gives the pager
            // the fresh record count.
            this.pageIndex = 0;
            this.LoadGridMaster();//加载数据
            this.BindPagerMaster();//绑定数据
        }
        #endregion

        #region excel

        public void ExportExcel(object sender, DoWorkEventArgs e)
        {
            // HSSFWorkbook writes the legacy .xls format, which matches the save dialog's filter.
            IWorkbook _workbook = new HSSFWorkbook();
            ISheet _sheet;
            // Export type 3 and the other exports use different sheet names.
            if (exportType == 3)
            {
                _sheet = _workbook.CreateSheet("会员列表");
            }
            else
            {
                _sheet = _workbook.CreateSheet("订单详情");
            }

            // The grid's row count is the base for the progress figure.
            int _rowCount = exportGrid.RowCount;
            int _columnCount = exportGrid.ColumnCount;

            //设置列头
            ICellStyle _head = NPOIHelper.CreateCellStyle(_workbook, HSSFColor.Green.Index, 12, 1);
            // Styles are created once and shared by all cells. The header, data and detail rows
            // use different fill colours.
            ICellStyle _title = NPOIHelper.CreateCellStyle(_workbook, HSSFColor.White.Index, 12, 255);
            ICellStyle _title2 = NPOIHelper.CreateCellStyle(_workbook, HSSFColor.Grey25Percent.Index, 12, 255);
            ICellStyle _title3 = NPOIHelper.CreateCellStyle(_workbook, HSSFColor.Grey50Percent.Index, 12, 255);

            int _columnIndex;
            int _rowIndex = 0;
            int gridRowIndex = 0;

            // Sheet row 0 holds the headers. They are written while the first grid row is
            // processed.
            IRow _row = _sheet.CreateRow(0);
            //产生内容
            foreach (DataGridViewRow dvr in exportGrid.Rows)
            {
                IRow _row2 = _sheet.CreateRow(_rowIndex + 1);
                // Progress is based on the sheet row. For example, the first of 4 grid rows
                // reports 25.
                int _percentage = (int)(((double)(_rowIndex + 1) / (double)_rowCount) * 100);
                backgroundWorker.ReportProgress(_percentage);
                // Column 0 is skipped, so each grid column moves one sheet column to the left. A
                // 13-column master grid gives 12 sheet columns, and for the detail grid its first
                // column is left out.
                for (_columnIndex = 1; _columnIndex < _columnCount; _columnIndex++)
                {
                    //设置行头
                    if (_rowIndex == 0)
                    {
                        ICell _head1 = _row.CreateCell(_columnIndex - 1);
                        // Width is set in 1/256ths of a character, so each column is 15 characters
                        // wide.
                        _sheet.SetColumnWidth(_columnIndex - 1, 15 * 256);
                        _head1.SetCellValue(exportGrid.Columns[_columnIndex].HeaderText);
                        _head1.CellStyle = _head;
                    }

                    //单元格
                    ICell _title1 = _row2.CreateCell(_columnIndex - 1);
                    _title1.CellStyle = _title;
                    // Cells are written as text from each grid cell's Value.
                    _title1.SetCellValue(exportGrid.Rows[gridRowIndex].Cells[_columnIndex].Value.ToString());

                }
                // _rowIndex counts sheet rows, which grow with detail rows. gridRowIndex stays the
                // grid row index.
                _rowIndex++;
                //添加到订单详细数据
                if (exportType == 3)
                {
                    //得到订单明细
                    var dt = new OrderDetailService().GetOrderDetailByOrderCode(exportGrid.Rows[gridRowIndex].Cells[1].Value.ToString());
                    // The goods of each order come from the service by the order code in cell 1. A
                    // null table adds nothing.
                    if (dt != null)
                    {

                        // detailHeaderFlag is only ever 0 in this class, so a sub-header row
                        // appears above the goods of every order.
                        if (detailHeaderFlag == 0)
                        {
                            // Pre-incrementing puts the sub-header directly below the order row.
                            // For example, an order on sheet row 1 gets its sub-header on row 2,
                            // two goods rows on rows 3 and 4, and the next order on row 5.
                            var _row3 = _sheet.CreateRow(++_rowIndex);

                            ICell _title21 = _row3.CreateCell(1);
                            _title21.SetCellValue("商品编号");
                            _title21.CellStyle = _title3;

                            ICell _title22 = _row3.CreateCell(2);
                            _title22.SetCellValue("商品名称");
                            _title22.CellStyle = _title3;

                            ICell _title23 = _row3.CreateCell(3);
                            _title23.SetCellValue("单价");
                            _title23.CellStyle = _title3;

                            ICell _title24 = _row3.CreateCell(4);
                            _title24.SetCellValue("数量");
                            _title24.CellStyle = _title3;

                            ICell _title25 = _row3.CreateCell(5);
                            _title25.SetCellValue("合计");
                            _title25.CellStyle = _title3;
                        }

                        //添加数据
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Every column of the returned table is written in its own order,
                            // starting at sheet column 1 under the sub-header labels.
                            var _row3 = _sheet.CreateRow(++_rowIndex);
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                ICell _title32 = _row3.CreateCell(j + 1);
                                _title32.CellStyle = _title2;
                                _title32.SetCellValue(dt.Rows[i][j].ToString());
                            }
                        }
                        detailHeaderFlag = 0;
                    }
                }
                // Moves to the next grid row, independently of how many sheet rows the goods
                // added.
                gridRowIndex++;
            }
            //加载到文件流里面
            try
            {
                // File.Create overwrites any existing file at the chosen path.
                using (FileStream fs = File.Create(exportFilePath))
                {
                    _workbook.Write(fs);
                }

                // Shown from the worker thread while the progress dialog is still open.
                DialogResult _result = System.Windows.Forms.MessageBox.Show(
                    String.Format("导出Excel到'{0}'成功,是否立刻打开这个文件?", exportFilePath),
                    "提示",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question);
                if (DialogResult.OK == _result)
                {
                    // Opens the new file only when the user confirms.
                    Excel.Open(exportFilePath);
                }
            }
            catch (Exception _Error)
            {
                // Only failures while writing the file are caught here. An exception earlier in
                // the loop ends DoWork, and ExportFinish still closes the dialog.
                System.Windows.Forms.MessageBox.Show(_Error.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Opens the export menu just below the button.
            this.contextMenuStripExport.Show(this.btnExport, 0, this.btnExport.Height);
        }

        public void ExportProgress(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread through BackgroundWorker, so the label of the modal dialog can
            // be updated directly.
            formStateDiagram.LabText = "已完成 : % " + e.ProgressPercentage;
        }

        public void ExportFinish(object sender, RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog lets contextMenuStripExport_ItemClick return from ShowDialog.
            formStateDiagram.Close();
        }

        /// <summary>
        /// 文件保存框
        /// </summary>
        private string OpenFileDialog(string type, string filter, string fileName)
        {
            // Returns the chosen path, or an empty string when the dialog is not confirmed.
            SaveFileDialog _FileDialog = new SaveFileDialog();
            //获取文件名
            string _FileName = fileName;
            // When the name contains a dot, only the text after the last dot is kept, so a.b
            // becomes b. The name passed by the export has no dot and is used as it is.
            int i = _FileName.LastIndexOf(".") + 1;
            if (i > 0)
            {
                _FileName = _FileName.Substring(i, _FileName.Length - i);
            }
            _FileDialog.Title = "导出到" + type;
            _FileDialog.FileName = _FileName;
            _FileDialog.Filter = filter;
            if (_FileDialog.ShowDialog() == DialogResult.OK)
            {
                return _FileDialog.FileName;
            }
            return "";
        }

        #endregion

        private void txtCardNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the card box runs the same query as the query button.
            if (e.KeyCode == Keys.Return)
            {
                btnQuery_Click(null, null);
            }
        }

        
    }
}
