/*
 * Lets the currently loaded member spend counts from their count-card entries and records the
 * result as one counting order. dgvCounting lists the member's entries with the counts already
 * picked in this session subtracted. Goods are added by code, with the button or Enter, or by the
 * link column; each addition becomes an Order in countings and raises CurrentCount on that entry's
 * OrderCountInfo in picked. Lines in dgvPicked can be edited through CellBeginEdit and
 * CellEndEdit, and the staff combos attach commissions to CurrentOrderDetail. CheckOut saves the
 * lines together with each limited entry's used count, then logs, prints, notifies and resets.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Data.Entity;
using Data.Entity.Enum;
using Fx.Common;
using iMS.AppCore;
using WinApp.FormUI.Controls;
using WinApp.FormUI.Helpers;
using WinApp.FormUI.VAS;
#endregion

namespace WinApp.FormUI.Payment
{
    public partial class FormCountingConsumption : FormMemberDemand
    {
        #region Private Variables
        /// <summary>
        /// Pending order lines; each Guid is also stored in the hidden first column of dgvPicked,
        /// and rows are matched back to lines by that value.
        /// </summary>
        List<Order> countings = new List<Order>();
        /// <summary>
        /// Holds one usage record per count entry (CountID); CurrentCount is how many counts this
        /// session has taken from that entry so far.
        /// </summary>
        List<OrderCountInfo> picked = new List<OrderCountInfo>();
        private readonly List<CommissionInfo> staffMoneys = new List<CommissionInfo>();
        #endregion

        #region Fields (6)
        /// <summary>
        /// The line most recently added or changed by Pick; the staff combos add their commissions
        /// to this line.
        /// </summary>
        public Order CurrentOrderDetail;
        /// <summary>
        /// Goods currently shown in the detail labels, set by the code lookup, the link column or a
        /// click on a picked row.
        /// </summary>
        ModelCommodity commodity;
        ModelOrderLog orderLog;
        /// <summary>
        /// Usage record of the entry being picked or edited; Pick, CellEndEdit and UpdatePicked all
        /// read and write through this field.
        /// </summary>
        OrderCountInfo orderCountInfo;
        /// <summary>
        /// Sum of Number over all pending lines, recomputed by LoadPickedGrid and stored in the
        /// order log as the total count.
        /// </summary>
        int totalNumber;
        /// <summary>
        /// Count cell value captured by CellBeginEdit, so that CellEndEdit can take the old value
        /// back out of the entry's totals.
        /// </summary>
        public int lastNumber; 
        #endregion

        #region Constructors
        public FormCountingConsumption()
        {
            InitializeComponent();
        } 
        #endregion

        #region OverriddenMethods
        /// <summary>
        /// Hook the base form calls when the member changes; the lists must be emptied before
        /// LoadCountingGrid, because that method subtracts picked usage from the new member's
        /// remaining counts.
        /// </summary>
        protected override void OnMemberUpdate()
        {
            IntializeControls();
            // 换了会员，上一位会员选的计次项目作废
            countings = new List<Order>();
            picked = new List<OrderCountInfo>();
            dgvPicked.Rows.Clear();
            LoadCountingGrid();
        } 
        #endregion

        /// <summary>
        /// Staff combos are filled only once here, while the counting grid is reloaded again by
        /// every member change.
        /// </summary>
        private void FormCountingConsumption_Load(object sender, EventArgs e)
        {
            IntializeControls();
            LoadCountingGrid();
            LoadCommissionStaff();
            checkBox_Print.Visible = SysConfig.Printing.Enabled;
            checkBox_Print.Checked = SysConfig.Printing.Enabled;
            // Passes tbCode to the member search control as its next input control.
            memberSearch1.NextInputControl = tbCode;
        }

        /// <summary>
        /// Fills the three commission combos with DictionaryEntry items, Key shown and Value
        /// holding the staff ID.
        /// </summary>
        private void LoadCommissionStaff()
        {
            var comboboxes = new List<ComboBox> { cbxStaff1, cbxStaff2, cbxStaff3 };
            comboboxes.ForEach(t =>
            {
                t.Items.Clear();
                // The placeholder carries the value "0", which CalculateStaffMoney treats as no
                // staff chosen.
                t.Items.Add(new DictionaryEntry("---请选择---", "0"));
            });
            if (!SysConfig.Payment.EnableCommission)
            {
                flowLayoutPanel1.Visible = false;
            }
            else
            {
                flowLayoutPanel1.Visible = true;
                DataTable dt = new StaffService().GetList();
                foreach (DataRow dataRow in dt.Rows)
                {
                    comboboxes.ForEach(t => t.Items.Add(new DictionaryEntry(dataRow["Name"].ToString(), dataRow["ID"].ToString())));
                }
            }
            // Setting SelectedIndex raises SelectedIndexChanged; CalculateStaffMoney returns early
            // while no member or no line exists, or when the value is 0.
            comboboxes.ForEach(t =>
            {
                t.SelectedIndex = 0;
                t.DisplayMember = "Key";
                t.ValueMember = "Value";
            });
        }

        #region Event Handlers
        /// <summary>
        /// On a right click over a data row, the row is selected first, so the context menu acts on
        /// it; a RowIndex of -1 is the header row.
        /// </summary>
        private void dataGridView_List_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (e.RowIndex == -1)
                return;
            DataGridViewRow row = dgvPicked.Rows[e.RowIndex];
            row.Selected = true;
            Point p = dgvPicked.PointToClient(Cursor.Position);
            this.contextMenuStrip_Order.Show(this.dgvPicked, p);
        }

        /// <summary>
        /// Both menu items use this handler and are told apart by their Name.
        /// </summary>
        private void ToolStripMenuItem_Delete_Click(object sender, EventArgs e)
        {
            if (dgvPicked.SelectedRows.Count != 1)
            {
                return;
            }
            DataGridViewRow row = dgvPicked.SelectedRows[0];
            // Commits any open edit first, so the count read from the row is the committed value.
            dgvPicked.EndEdit();
            string guid = row.Cells[0].Value.ToString();
            int countID = int.Parse(row.Cells["Column_List_CountID"].Value.ToString());
            int number = int.Parse(row.Cells["Column_Number"].Value.ToString());
            var item = (ToolStripItem)sender;
            if (item == null)
            {
                return;
            }
            string name;
            if ((name = item.Name) == null)
            {
                return;
            }
            // Edit loads the line into the detail labels, then opens column 3 (the count cell) for
            // editing, so the new value passes through CellBeginEdit and CellEndEdit.
            if (name == "ToolStripMenuItem_Edit")
            {
                Order order = (countings.FirstOrDefault(t => t.Guid == guid));
                if (order.GInfo != null)
                {
                    orderCountInfo = picked.FirstOrDefault(t => t.CountID == countID);
                    commodity = order.GInfo;
                    label_Guid.Text = guid;
                    this.ShowOrderInfo(int.Parse(order.Number.ToString()));
                }
                int selectedIndex = this.dgvPicked.SelectedRows[0].Cells[0].RowIndex;
                this.dgvPicked.CurrentCell = this.dgvPicked[3, selectedIndex];
                this.dgvPicked.BeginEdit(true);
            }
            else if (name == "ToolStripMenuItem_Delete")
            {
                // Position of the first line whose Guid matches, used to remove that line from
                // countings.
                int index = countings.TakeWhile(current => current.Guid != guid).Count();
                // Gives the line's count back to its entry; for example, a CurrentCount of 3 with
                // a line of 2 becomes 1. Only the first matching record is changed.
                foreach (OrderCountInfo count in picked.Where(count => count.CountID == countID))
                {
                    count.CurrentCount -= number;
                    break;
                }
                countings.RemoveAt(index);
                // The grids are redrawn after the removal, so the returned counts reappear as
                // remaining in dgvCounting.
                LoadPickedGrid();
                UpdatePicked();
                LoadCountingGrid();
            }
        }

        /// <summary>
        /// When a password is required, FormPasswordConfirm reports its result through Confirmed,
        /// and that result is passed to CheckOut; otherwise CheckOut runs at once with true.
        /// </summary>
        private void button_Expense_Click(object sender, EventArgs e)
        {
            if (!ValidateControls())
                return;
            if (SysConfig.Membership.RequirePassword)
            {
                var formPasswordConfirm = new WinApp.FormUI.FormsMember.FormPasswordConfirm { CurrentMember = member };
                formPasswordConfirm.Confirmed += new Action<bool>(CheckOut);
                formPasswordConfirm.ShowDialog();
            }
            else
                CheckOut(true);
        }

        /// <summary>
        /// Returns at once unless validated. All detail rows share the one order number.
        /// </summary>
        private void CheckOut(bool validated)
        {
            if (!validated)
                return;
            string orderNO = DateTime.Now.ToString("yyMMddhhssmmff");
            var list = new List<ModelOrderDetail>();
            foreach (Order current in countings)
            {
                // Each line's commissions are copied into ModelStaffMoney entries and attached to
                // that line's detail row.
                var modelStaffMoneyList = new List<ModelStaffMoney>();
                foreach (CommissionInfo commission in current.Commissions)
                {
                    modelStaffMoneyList.Add(new ModelStaffMoney(commission.StaffID, commission.StaffName, commission.ClassID, commission.ClassName, commission.MoneyLimit, commission.Money));
                }
                // The final flag is true for any goods whose GoodsType is not 0.
                list.Add(new ModelOrderDetail(orderNO, current.GInfo.ID, current.GInfo.GoodsCode, current.GInfo.Name, current.GInfo.Price, current.DiscountPrice, current.Number, current.GInfo.GoodsType != 0)
                {
                    StaffMoneyList = modelStaffMoneyList
                });
            }
            // Maps CountID to CurrentCount for limited entries only, so unlimited entries pass no
            // count to OrderLogService.Add. Hashtable.Add throws on a duplicate key; UpdatePicked
            // keeps a single record per CountID.
            Hashtable hashtable = new Hashtable();
            foreach (OrderCountInfo count in picked.Where(t => !t.NoLimit))
            {
                hashtable.Add(count.CountID, count.CurrentCount);
            }
            var orderLogService = new OrderLogService();
            // Money fields are zero because payment is by count; totalNumber is the count total,
            // and the time comes from the picker when its checkbox is ticked and from the clock
            // otherwise.
            this.orderLog = new ModelOrderLog(orderNO, (byte)OrderType.计次消费, member.ID, member.CardID, member.Name, totalNumber, 0, 0, "", 0, dateTimePicker1.Checked ? dateTimePicker1.Value : DateTime.Now, LoginUser.Current.ID, LoginUser.Current.Name, OrderPayType.CountPay, "", textBox_Remark.Text.Trim());
            if (orderLogService.Add(orderLog, list, hashtable))
            {
                SysLogService sysLogService = new SysLogService();
                sysLogService.Add(new ModelSysLog(LoginUser.Current, "计次消费", DbOperation.SELECT, string.Concat(new object[]
				{
					"计次消费成功,卡号:",
					member.CardID,
					"姓名:",
					member.Name,
					"订单号:",
					orderNO,
					"数量:",
					orderLog.TotalNumber
				}), DateTime.Now));
                // Member level, printing, the message and the SMS all run only after the order has
                // saved successfully.
                MemberLevelHelper.UpdateMemberLevel(1, member);
                Print();
                CustomMessageBox.Show("计次消费成功.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (MessageConfig.Auto.CountingConsumption)
                {
                    string cardID = member.CardID;
                    decimal count = orderLog.TotalNumber;
                    // The SMS is sent only when the template yields non-blank text.
                    string s = MessageTemplate.ParseCounting(cardID, int.Parse(count.ToString()));
                    if (!string.IsNullOrEmpty(s.Trim()))
                    {
                        new MessageDispatcher().Notify(member.Mobile, s);
                    }
                }
                // AutoClearUp drops the member and the card display; otherwise the card is
                // refreshed so its remaining counts are shown again.
                if (SysConfig.Payment.AutoClearUp)
                {
                    IntializeControls();
                    if (SysConfig.Payment.EnableCommission)
                    {
                        cbxStaff1.SelectedIndex = 0;
                        cbxStaff2.SelectedIndex = 0;
                        cbxStaff3.SelectedIndex = 0;
                    }
                    member = null;
                    CurrentOrderDetail = null;
                    staffMoneys.Clear();
                    dgvCounting.Rows.Clear();
                    MemberCard.Clear();
                }
                else
                {
                    MemberCard.Refresh();
                }
                // Pending lines and usage are cleared in both branches so the next order starts
                // empty.
                label_OTNumber.Text = "";
                countings = new List<Order>();
                picked = new List<OrderCountInfo>();
                dgvPicked.Rows.Clear();
            }
            else
            {
                // On failure the pending lines stay in place, so the user can try again without
                // picking them again.
                CustomMessageBox.Show("系统错误导致消费失败,请重试.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SysLogService sysLogService = new SysLogService();
                sysLogService.Add(new ModelSysLog(LoginUser.Current, "计次消费", DbOperation.SELECT, string.Concat(new object[]
				{
					"计次消费失败,卡号:",
					member.CardID,
					"姓名:",
					member.Name,
					"订单号:",
					orderNO,
					"数量:",
					orderLog.TotalNumber
				}), DateTime.Now));
            }
        }

        /// <summary>
        /// Asks only when the user closes the form while lines are pending; the default answer is
        /// No. Yes drops the lines and lets the form close, and No cancels the close.
        /// </summary>
        private void FormCountingConsumption_FormClosing(object sender, FormClosingEventArgs e)
        {
            if ((countings != null) && (countings.Count != 0) && (e.CloseReason == CloseReason.UserClosing))
            {
                DialogResult result = MessageBox.Show("当前订单还未处理,关闭窗口,此订单将自动取消.\n是否任然关闭此窗口?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    countings = new List<Order>();
                    return;
                }
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the clicked line in the detail labels. Setting label_Guid makes ShowOrderInfo add
        /// the line's own count back into the remaining figure, and LoadCommodityInfo then sets
        /// tbNumber to 1 and the remaining figure to OverCount − CurrentCount.
        /// </summary>
        private void dgvPicked_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvPicked.SelectedRows.Count == 1)
            {
                string text = dgvPicked.SelectedRows[0].Cells[0].Value.ToString();
                int countID = int.Parse(dgvPicked.SelectedRows[0].Cells["Column_List_CountID"].Value.ToString());
                Order order = (countings.FirstOrDefault(t => t.Guid == text));
                if (order.GInfo != null)
                {
                    commodity = order.GInfo;
                    orderCountInfo = picked.FirstOrDefault(t => t.CountID == countID);
                    label_Guid.Text = text;
                    this.ShowOrderInfo(int.Parse(order.Number.ToString()));
                }
                LoadCommodityInfo();
            }
        }

        /// <summary>
        /// Needs a member, and a code of 3 to 50 word characters, before it runs the goods lookup.
        /// </summary>
        private void btnPick_Click(object sender, EventArgs e)
        {
            if (member == null)
            {
                CustomMessageBox.Show("请先选择要消费的会员!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(tbCode.Text, "^\\w{3,50}$"))
            {
                CustomMessageBox.Show("商品编号输入错误.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbCode.Focus();
                tbCode.Select();
                return;
            }
            commodity = new CommodityService().GetModel(tbCode.Text);
            if (commodity == null)
            {
                CustomMessageBox.Show("未找到此商品.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                tbCode.Focus();
                tbCode.SelectAll();
                return;
            }
            orderCountInfo = null;
            // The goods is accepted only when dgvCounting lists it; the first row with a matching
            // GoodsID decides which count entry is used. That entry's existing usage record is
            // reused, or a new one is built from its card model.
            foreach (DataGridViewRow dataGridViewRow in dgvCounting.Rows)
            {
                if (dataGridViewRow.Cells["Column_GoodsID"].Value.ToString() == commodity.ID.ToString())
                {
                    int countID = int.Parse(dataGridViewRow.Cells["Column_CountID"].Value.ToString());
                    orderCountInfo = picked.FirstOrDefault(t => t.CountID == countID);
                    if (orderCountInfo != null)
                    {
                        break;
                    }
                    ModelCardByCount modelCardByCount = new iMS.AppCore.CardByCount().GetModel(countID);
                    orderCountInfo = new OrderCountInfo(modelCardByCount);
                    break;
                }
            }
            if (orderCountInfo != null)
            {
                // Clearing label_Guid makes Pick add a new line with tbNumber's value, which
                // LoadCommodityInfo has just set to 1.
                LoadCommodityInfo();
                label_Guid.Text = "";
                Pick();
                return;
            }
            CustomMessageBox.Show("您当前选择的商品并不是计次消费商品,请重新选择.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Enter runs the code lookup, then selects the code text again, ready for the next entry.
        /// </summary>
        private void tbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnPick_Click(null, null);
                tbCode.Focus();
                tbCode.SelectAll();
            }
        }

        /// <summary>
        /// Column 4 is the link column, and rows whose link text is "选择" are the ones acted on.
        /// </summary>
        private void dataGridView_Goods_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex == 4 && dgvCounting.Rows[e.RowIndex].Cells["Column_Choose"].Value.ToString() == "选择")
            {
                int goodsID = int.Parse(dgvCounting.Rows[e.RowIndex].Cells["Column_GoodsID"].Value.ToString());
                // Goods that already have a pending line only have that line's count raised by
                // one, through Consume.
                Order order = countings.FirstOrDefault(t => t.GInfo.ID == goodsID);
                if (order != null)
                {
                    Consume(order);
                    return;
                }
                commodity = new CommodityService().GetModel(goodsID);
                if (commodity == null)
                {
                    CustomMessageBox.Show("未找到商品,请重新选择.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Uses the entry's existing usage record, or builds one from its card model when
                // this entry has not been picked yet.
                int countID = int.Parse(dgvCounting.Rows[e.RowIndex].Cells["Column_CountID"].Value.ToString());
                orderCountInfo = picked.FirstOrDefault(t => t.CountID == countID);
                if (orderCountInfo == null)
                {
                    ModelCardByCount modelCardByCount = new iMS.AppCore.CardByCount().GetModel(countID);
                    orderCountInfo = new OrderCountInfo(modelCardByCount);
                }
                LoadCommodityInfo();
                label_Guid.Text = "";
                orderCountInfo.OverCount--;
                Pick();
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Adds or updates one line from tbNumber and the current goods and entry. The request is
        /// refused when tbNumber exceeds label_GOverCount, and the grids are then reloaded
        /// unchanged.
        /// </summary>
        private void Pick()
        {
            if (commodity == null)
            {
                return;
            }
            if (int.Parse(tbNumber.Text) > int.Parse(label_GOverCount.Text))
            {
                CustomMessageBox.Show("当前商品或分类的剩余计次消费次数为" + label_GOverCount.Text + "次,您输入的数据超出最大值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LoadCountingGrid();
                LoadPickedGrid();
                return;
            }
            Order order = countings.FirstOrDefault(t => t.Guid == label_Guid.Text.Trim());
            // A label_Guid naming an existing line means an edit: the old count is replaced by the
            // new one, e.g. CurrentCount 5 − 2 + 3 = 6. "label_Guid" is the designer's default
            // text, so it is treated like an empty label.
            if (label_Guid.Text != "" && label_Guid.Text != "label_Guid" && order != null)
            {
                orderCountInfo.CurrentCount = orderCountInfo.CurrentCount - int.Parse(order.Number.ToString()) + int.Parse(tbNumber.Text);
                order.Number = int.Parse(tbNumber.Text);
            }
            else
            {
                // For a new line, the requested count is added to the entry's usage and a new
                // Order is created that holds the entry's CountID.
                orderCountInfo.CurrentCount += int.Parse(tbNumber.Text);
                if (countings == null)
                {
                    countings = new List<Order>();
                }
                order = new Order(int.Parse(tbNumber.Text), orderCountInfo.CountID, commodity);
                countings.Add(order);
            }
            // The changed line becomes the commission target; UpdatePicked saves the usage record
            // before both grids are rebuilt from it.
            CurrentOrderDetail = order;
            UpdatePicked();
            LoadCountingGrid();
            LoadPickedGrid();
        }

        /// <summary>
        /// Reloads the member's count entries from the service each time, so the subtraction below
        /// always starts from stored values.
        /// </summary>
        public void LoadCountingGrid()
        {
            dgvCounting.Rows.Clear();
            if (member == null)
            {
                return;
            }
            // The filter uses the stored OverCount before this session's usage is subtracted, so
            // an entry with 3 left and 3 picked is still listed.
            foreach (ModelCardByCount current in
                from t in new iMS.AppCore.CardByCount().Find(member.CardID)
                where t.NoLimit || t.OverCount > 0
                select t)
            {
                OrderCountInfo orderCountInfo = picked.FirstOrDefault(t => t.CountID == current.ID);
                int num = orderCountInfo != null ? orderCountInfo.CurrentCount : 0;
                // Entries with GoodsID 0 are skipped. The row's remaining text is read after
                // OverCount has been reduced by this session's usage, e.g. 10 − 3 = 7.
                if (current.GoodsID != 0)
                {
                    current.OverCount -= num;
                    dgvCounting.Rows.Add(current.ID, current.GoodsID, current.Msg, current.OverCountText, "选择");
                }
            }
        }

        /// <summary>
        /// Needs both commodity and orderCountInfo to be set; the remaining count is OverCount −
        /// CurrentCount, e.g. 10 − 3 = 7, and the requested count resets to 1.
        /// </summary>
        private void LoadCommodityInfo()
        {
            label_GName.Text = commodity.Name;
            label_GPrice.Text = commodity.Price.Format();
            label_GOverCount.Text = (orderCountInfo.OverCount - orderCountInfo.CurrentCount).ToString();
            tbNumber.Text = "1";
        }

        /// <summary>
        /// When label_Guid names an existing line, that line's own count is already in
        /// CurrentCount, so it is added back: 10 − 3 + 2 = 9 may be requested for a line of 2.
        /// </summary>
        private void ShowOrderInfo(int number)
        {
            LoadCommodityInfo();
            tbNumber.Text = number.ToString();
            if (label_Guid.Text != "" && label_Guid.Text != "label_Guid")
            {
                label_GOverCount.Text = (orderCountInfo.OverCount - orderCountInfo.CurrentCount + number).ToString();
                return;
            }
            label_GOverCount.Text = (orderCountInfo.OverCount - orderCountInfo.CurrentCount).ToString();
        }

        /// <summary>
        /// Rebuilds every row from countings and sums the counts into totalNumber.
        /// </summary>
        private void LoadPickedGrid()
        {
            dgvPicked.Rows.Clear();
            totalNumber = 0;
            foreach (Order current in countings)
            {
                totalNumber += int.Parse(current.Number.ToString());
                dgvPicked.Rows.Add(current.Guid, current.GInfo.Name, current.GInfo.Price.Format(), current.Number.ToString(), current.CountID);
            }
            label_OTNumber.Text = totalNumber.ToString();
            // Setting the placeholder raises CalculateStaffMoney with value 0, which returns, so
            // commissions already on the lines are kept.
            if (SysConfig.Payment.EnableCommission)
            {
                cbxStaff1.SelectedIndex = 0;
                cbxStaff2.SelectedIndex = 0;
                cbxStaff3.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Raises a line's count by one through the grid's edit path. BeginEdit raises
        /// CellBeginEdit, which stores the old count in lastNumber; the editor text is then set to
        /// the old count plus one, and EndEdit raises CellEndEdit to check and apply it.
        /// </summary>
        private void Consume(Order order)
        {
            foreach (DataGridViewRow current in from r in dgvPicked.Rows.Cast<DataGridViewRow>()
                                                where r.Cells[0].Value.ToString() == order.Guid
                                                select r)
            {
                current.Selected = true;
                int rowIndex = this.dgvPicked.SelectedRows[0].Cells[0].RowIndex;
                this.dgvPicked.CurrentCell = this.dgvPicked[3, rowIndex];
                this.dgvPicked.BeginEdit(true);
                int num = int.Parse(dgvPicked.Rows[rowIndex].Cells["Column_Number"].Value.ToString());
                dgvPicked.EditingControl.Text = (num + 1).ToString();
                dgvPicked.EndEdit();
            }
        }

        /// <summary>
        /// Keeps one record per CountID: an existing record takes the new CurrentCount, and
        /// orderCountInfo itself is added only when no record matches.
        /// </summary>
        private void UpdatePicked()
        {
            foreach (OrderCountInfo current in picked.Where(current => current.CountID == orderCountInfo.CountID))
            {
                current.CurrentCount = orderCountInfo.CurrentCount;
                return;
            }
            picked.Add(orderCountInfo);
        }

        /// <summary>
        /// Clears only the detail labels, the total and the remark; pending lines and usage are
        /// left as they are.
        /// </summary>
        private void IntializeControls()
        {
            label_GName.Text = "";
            label_GPrice.Text = "";
            label_Guid.Text = "";
            label_GOverCount.Text = "";
            label_OTNumber.Text = 0m.Format();
            textBox_Remark.Text = "";
        }

        /// <summary>
        /// A member state other than Normal blocks checkout; the message names it as locked, or
        /// otherwise as reported lost.
        /// </summary>
        private bool ValidateControls()
        {
            if (member == null || countings == null || countings.Count == 0)
            {
                CustomMessageBox.Show("当前没有可用订单.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (member.State != CardState.Normal)
            {
                string str = (member.State == CardState.Locked) ? "锁定" : "挂失";
                CustomMessageBox.Show("当前会员状态为:" + str + ",此状态会员将无法进行消费.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs only when the print box is ticked; the printing call is handed to ThreadDelegator
        /// together with the order log, the lines and the card ID.
        /// </summary>
        private void Print()
        {
            if (!checkBox_Print.Checked)
            {
                return;
            }
            ThreadDelegator.Execute(() => new Printing().OrderCountPrint(this.orderLog, countings, member.CardID));
        }
        #endregion Methods

        /// <summary>
        /// Applies a new count typed into a line. An empty cell gets the old count back, and a
        /// non-numeric value becomes 1.
        /// </summary>
        private void dataGridView_List_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = dgvPicked.Rows[e.RowIndex];
            if (row.Cells["Column_Number"].Value == null)
            {
                CustomMessageBox.Show("不能为空,请请入正确的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                row.Cells["Column_Number"].Value = lastNumber.ToString();
                return;
            }
            if (row.Cells["Column_Number"].Value.ToString() == "" || !FormValidate.IsNumber(row.Cells["Column_Number"].Value.ToString()))
            {
                CustomMessageBox.Show("请输入正确的数值!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                row.Cells["Column_Number"].Value = "1";
            }
            int number = int.Parse(row.Cells["Column_Number"].Value.ToString());
            int countID = int.Parse(row.Cells["Column_List_CountID"].Value.ToString());
            string guid = row.Cells["Column_Guid"].Value.ToString();
            label_Guid.Text = guid;
            tbNumber.Text = number.ToString();
            orderCountInfo = picked.FirstOrDefault(t => t.CountID == countID);
            // The line's commissions are recalculated for the new count before the limit check
            // below is made.
            Order order = countings.FirstOrDefault(t => t.Guid == label_Guid.Text.Trim());

            var percent = order.GInfo.MinPercent < member.MemberLevel.Percent ? member.MemberLevel.Percent : order.GInfo.MinPercent;
            //仅消费项目时.会员在会员级别定义中取最小折扣,商品在项目中定义最小折扣,如果都不是统一取会员级别中定义的折扣进行计算.
            order.Number = decimal.Parse(number.ToString());
            foreach (var t in order.Commissions)
            {
                // MoneyType 2 is a fixed amount per visit, e.g. 5 × 2 visits = 10; type 1 a rate
                // of the discounted price, e.g. 0.1 × 2 × 100 × 0.9 = 18, as in CalculateStaffMoney.
                t.Money = t.MoneyType == 2 ? t.MoneyLimit * order.Number : t.MoneyLimit * order.Number * order.GInfo.Price * percent;
            }
            // The largest count allowed is OverCount plus the line's old count: with OverCount 5
            // and an old count of 2, a count of 8 is over 7 and is refused. The line then drops to
            // 1 and both totals are moved to match.
            if (orderCountInfo.OverCount + lastNumber < number)
            {
                CustomMessageBox.Show("当前商品或分类的剩余计次消费次数为" + (orderCountInfo.OverCount + lastNumber) + "次,您输入的数据超出最大值.", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                row.Cells["Column_Number"].Value = "1";
                this.orderCountInfo.CurrentCount = this.orderCountInfo.CurrentCount - lastNumber + 1;
                this.orderCountInfo.OverCount = this.orderCountInfo.OverCount + lastNumber - 1;
                order.Number = new decimal(1);
                UpdatePicked();
                LoadCountingGrid();
                LoadPickedGrid();
                return;
            }
            // Moves usage and remaining by the difference: CurrentCount 2 with old 2 and new 4
            // becomes 4, while OverCount 5 becomes 3.
            this.orderCountInfo.CurrentCount = this.orderCountInfo.CurrentCount - lastNumber + int.Parse(row.Cells["Column_Number"].Value.ToString());
            this.orderCountInfo.OverCount = this.orderCountInfo.OverCount + lastNumber - number;
            // BeginInvoke runs the grid rebuild after the grid has finished ending the edit, not
            // from inside its own event.
            BeginInvoke(new Action<Order>(RefreshOrder), order);
        }

        /// <summary>
        /// Stores the count as it was before editing; CellEndEdit needs it to undo the old value.
        /// </summary>
        private void dataGridView_List_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = dgvPicked.Rows[e.RowIndex];
            lastNumber = int.Parse(row.Cells["Column_Number"].Value.ToString());
        }

        /// <summary>
        /// Redraws the remaining counts, saves the usage record, then rebuilds the pending lines.
        /// </summary>
        private void RefreshOrder(Order order)
        {
            LoadCountingGrid();
            UpdatePicked();
            LoadPickedGrid();
        }

        /// <summary>
        /// 读取项目提成信息
        /// </summary>
        private void CalculateStaffMoney(ComboBox cb,int staffNo)
        {
            // With no member loaded, all three combos go back to the placeholder and nothing is
            // recorded.
            if (member == null)
            {
                cbxStaff1.SelectedIndex = 0;
                cbxStaff2.SelectedIndex = 0;
                cbxStaff3.SelectedIndex =0;
                return;
            }
            if (CurrentOrderDetail == null)
            {
                return;
            }
            // Staff ID and name come from the selected DictionaryEntry; the placeholder's ID 0
            // returns here.
            var staffID = int.Parse(((DictionaryEntry)cb.SelectedItem).Value.ToString());
            var staffName = ((DictionaryEntry)cb.SelectedItem).Key.ToString();
            if (staffID == 0)
            {
                    return;
            }
            var staff=new StaffService().GetModel(staffID);
            var modelStaffClass = new StaffClass().GetModel(staff.ClassID);
            // Each order keeps its own commissions, with each staff member once per slot, so
            // choosing the same person again in that slot of the same order adds nothing.
            if (!CurrentOrderDetail.Commissions.Any(t => t.StaffID == staffID && t.StaffNo == staffNo))
            {
                decimal money;
                // Commission covers one count: type 1 is price × rate, e.g. 100 × 0.1 = 10, and
                // type 2 is the fixed MoneyLimit. Any other type adds no commission. CellEndEdit
                // scales the amount when the line's count changes.
                switch (CurrentOrderDetail.GInfo.MoneyType)
                {
                    case 1:
                        //项目设定的单价比例 * 消费价格
                        money = CurrentOrderDetail.GInfo.Price * CurrentOrderDetail.GInfo.MoneyLimit;
                        break;
                    case 2:
                        //固定金额.= 项目设定的单价
                        money = CurrentOrderDetail.GInfo.MoneyLimit;
                        break;
                    default:
                        return;
                }

                CommissionInfo item = new CommissionInfo(CurrentOrderDetail.Guid, staffNo, staffID, staffName, modelStaffClass.ID, modelStaffClass.ClassName, CurrentOrderDetail.GInfo.MoneyType, CurrentOrderDetail.GInfo.MoneyLimit, money);
                CurrentOrderDetail.Commissions.Add(item);
            }
        }

        /// <summary>
        /// Each combo passes its slot number, 1 to 3, which is stored as StaffNo on the commission.
        /// </summary>
        private void cbxStaff1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateStaffMoney(cbxStaff1,1);
        }

        private void cbxStaff2_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateStaffMoney(cbxStaff2,2);
        }

        private void cbxStaff3_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculateStaffMoney(cbxStaff3, 3);
        }

    }
}
