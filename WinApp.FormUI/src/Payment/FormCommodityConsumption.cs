/*
 * Sells goods to a member or walk-in customer, either as a new order or by reopening the held or
 * on-account order named by OrderCode, and records payment. Goods enter the orders list by code
 * entry, the picker dialog or reloading an order. RefreshOrders then reprices every line with the
 * member discount and rebuilds the grid, so grid row i always shows orders[i]. The staff combo
 * boxes edit the commissions of the current line. Checkout passes payable to the inherited
 * ShowCheckout, whose confirmation callback PayConfirmed saves, prints and resets the form.
 */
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

namespace WinApp.FormUI.Payment
{
    /// <summary>
    /// 商品消费：会员或散客购买商品，按会员等级折扣和当日促销计算，收银后记录订单、明细、付款、积分并打印小票；
    /// 设置 OrderCode 时打开该挂单/挂账订单修改
    /// </summary>
    public class FormCommodityConsumption : FormConsumption
    {
        /// <summary>
        /// Card entered on load, but only when no OrderCode is set.
        /// </summary>
        private readonly string cardId;
        /// <summary>
        /// One line per goods ID; its index matches the grid row index that the event handlers rely
        /// on.
        /// </summary>
        private readonly List<Order> orders = new List<Order>();
        /// <summary>
        /// Undiscounted sum of price × number; discountMoney is the sum of the rounded line
        /// subtotals.
        /// </summary>
        private decimal totalMoney;
        private decimal discountMoney;
        private decimal payable;
        /// <summary>
        /// True while the combo boxes are set from code, so cbxStaff_SelectedIndexChanged ignores
        /// those changes.
        /// </summary>
        private bool showingStaff;

        /// <summary>
        /// 要修改的挂单/挂账订单号
        /// </summary>
        public string OrderCode { get; set; }

        public FormCommodityConsumption()
        {
            InitializeComponent();
        }

        public FormCommodityConsumption(string cardId) : this()
        {
            this.cardId = cardId;
        }

        protected override void OnLoad(EventArgs e)
        {
            memberSearch1.EnableFIT = SysConfig.Payment.AllowFIT;
            memberSearch1.NextInputControl = txtGoodsCode;
            chkPrint.Visible = chkPrint.Checked = SysConfig.Printing.Enabled;
            // Fills the combo boxes before any order is loaded, so commission selections have
            // items to match.
            LoadCommissionStaff();
            base.OnLoad(e);
            // The order to edit takes precedence over the constructor card, which takes precedence
            // over the card already current.
            if (!string.IsNullOrEmpty(OrderCode))
            {
                LoadOrder();
            }
            else if (!string.IsNullOrEmpty(cardId))
            {
                MemberCard.Enter(cardId);
            }
            else
            {
                member = MemberCard.Current;
                OnMemberUpdate();
            }
        }

        /// <summary>
        /// 载入挂单/挂账订单的会员和商品
        /// </summary>
        private void LoadOrder()
        {
            // An unknown order code leaves the form empty, with no message shown.
            ModelOrderLog order = new OrderLogService().GetModel(OrderCode);
            if (order == null)
            {
                return;
            }
            MemberCard.Enter(order.CardID);
            txtRemark.Text = order.Remark;
            DataTable details = new OrderDetailService().GetOrderDetailByOrderCode(OrderCode);
            foreach (DataRow row in details.Rows)
            {
                // Goods that no longer resolve are skipped, and rows repeating a goods code merge
                // into one line through AddGoods.
                ModelCommodity goods = new CommodityService().GetModel(row["GoodsCode"].ToString());
                if (goods != null)
                {
                    AddGoods(goods, decimal.Parse(row["Number"].ToString()));
                }
            }
        }

        /// <summary>
        /// 启用会员消费员工提成时,提成员工下拉框列出全部员工,第一项"---请选择---"为不提成
        /// </summary>
        private void LoadCommissionStaff()
        {
            flowLayoutPanel1.Visible = SysConfig.Payment.EnableCommission;
            DataTable staff = new StaffService().GetList();
            foreach (ComboBox cb in new[] { cbxStaff1, cbxStaff2, cbxStaff3 })
            {
                // Index 0 carries ID 0, which cbxStaff_SelectedIndexChanged reads as no commission
                // for that slot.
                cb.Items.Add(new DictionaryEntry("---请选择---", 0));
                foreach (DataRow row in staff.Rows)
                {
                    cb.Items.Add(new DictionaryEntry(row["Name"].ToString(), Convert.ToInt32(row["ID"])));
                }
                // Items are DictionaryEntry pairs of name and staff ID, so only the name is
                // displayed.
                cb.DisplayMember = "Key";
                cb.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 提成员工下拉框显示当前商品行已选的员工
        /// </summary>
        private void dgvOrders_CurrentCellChanged(object sender, EventArgs e)
        {
            // The grid can briefly have a current row beyond the list, for example while rows are
            // being rebuilt, so that case is treated as no line.
            Order line = dgvOrders.CurrentRow == null || dgvOrders.CurrentRow.Index >= orders.Count ? null : orders[dgvOrders.CurrentRow.Index];
            showingStaff = true;
            ComboBox[] boxes = { cbxStaff1, cbxStaff2, cbxStaff3 };
            for (int i = 0; i < boxes.Length; i++)
            {
                CommissionInfo c = line == null ? null : line.Commissions.FirstOrDefault(t => t.StaffNo == i + 1);
                // Selects the entry whose ID matches the saved staff; if that staff is no longer
                // listed, FindIndex gives -1 and the box shows no selection.
                boxes[i].SelectedIndex = c == null ? 0 : boxes[i].Items.Cast<DictionaryEntry>().ToList().FindIndex(t => (int)t.Value == c.StaffID);
            }
            showingStaff = false;
        }

        /// <summary>
        /// 为当前商品行选择第 staffNo 位提成员工:按员工提成比例(CommissionType 1)取员工部门的提成,
        /// 按商品提成类型(2)取商品的提成方式和额度;提成金额在结算时按数量和折后价计算
        /// </summary>
        private void cbxStaff_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (showingStaff || dgvOrders.CurrentRow == null)
            {
                return;
            }
            ComboBox cb = (ComboBox)sender;
            int staffNo = cb == cbxStaff1 ? 1 : cb == cbxStaff2 ? 2 : 3;
            Order line = orders[dgvOrders.CurrentRow.Index];
            // Dropping the old entry first keeps at most one commission per slot on a line.
            line.Commissions.RemoveAll(t => t.StaffNo == staffNo);
            int staffID = (int)((DictionaryEntry)cb.SelectedItem).Value;
            if (staffID == 0)
            {
                return;
            }
            ModelStaffClass staffClass = new StaffClass().GetModel(new StaffService().GetModel(staffID).ClassID);
            // MoneyType 按商品的含义:1 为比例,2 为固定金额;员工部门 2 为比例,1 为固定金额
            int moneyType = SysConfig.Payment.CommissionType == 2 ? line.GInfo.MoneyType : staffClass.MoneyType == 2 ? 1 : 2;
            // Under goods-based commission the amount comes from the goods; otherwise it comes
            // from the staff member's class.
            decimal moneyLimit = SysConfig.Payment.CommissionType == 2 ? line.GInfo.MoneyLimit : staffClass.MoneyLimit;
            // Any other goods MoneyType leaves this slot without a commission.
            if (moneyType == 1 || moneyType == 2)
            {
                // The amount is left at 0 here and is computed in PayConfirmed from the line's
                // final number and discounted subtotal.
                line.Commissions.Add(new CommissionInfo(line.Guid, staffNo, staffID, ((DictionaryEntry)cb.SelectedItem).Key.ToString(), staffClass.ID, staffClass.ClassName, moneyType, moneyLimit, 0));
            }
        }

        protected override void OnLoadActivities()
        {
            // Reprices the lines so the promotion text and payable reflect the current activities.
            RefreshOrders();
        }

        /// <summary>
        /// 会员折扣率：散客不打折，不低于商品的最低折扣
        /// </summary>
        private decimal Percent(ModelCommodity goods)
        {
            if (member == null || member.IsFIT || member.MemberLevel == null || member.MemberLevel.Percent <= 0)
            {
                return 1;
            }
            // The higher rate means the smaller discount. For example, level 0.8 with goods
            // minimum 0.9 gives 0.9.
            return Math.Max(goods.MinPercent, member.MemberLevel.Percent);
        }

        private void AddGoods(ModelCommodity goods, decimal number)
        {
            // Adding goods already in the list only raises that line's number, so a goods ID
            // appears once.
            Order line = orders.FirstOrDefault(o => o.GInfo.ID == goods.ID);
            if (line == null)
            {
                orders.Add(new Order(number, Percent(goods), goods));
            }
            else
            {
                line.Number += number;
            }
            RefreshOrders();
        }

        /// <summary>
        /// 重算各行折后价、合计、促销和应收，并刷新列表
        /// </summary>
        private void RefreshOrders()
        {
            // Rows are rebuilt from scratch in list order, which keeps row index equal to list
            // index.
            dgvOrders.Rows.Clear();
            totalMoney = 0;
            discountMoney = 0;
            foreach (Order o in orders)
            {
                // The discount is recomputed for every line, so changing the member reprices goods
                // that are already added.
                o.Discount = Percent(o.GInfo);
                // Example: price 12.5, number 3, discount 0.9 gives 33.75, which RoundMoney turns
                // into 33.75, 33 or 34 depending on the decimals setting.
                o.DiscountPrice = RoundMoney(o.GInfo.Price * o.Number * o.Discount);
                totalMoney += o.GInfo.Price * o.Number;
                discountMoney += o.DiscountPrice;
                dgvOrders.Rows.Add(o.Guid, o.GInfo.GoodsCode, o.GInfo.Name, o.GInfo.Price.Format(), o.Number, o.Discount, o.DiscountPrice.Format());
            }
            lblPromotion.Text = ComputePromotion(discountMoney);
            // Promotion reduction cannot make the amount due negative.
            payable = Math.Max(discountMoney - reduceMoney, 0);
            lblTotal.Text = string.Format("合计:{0}  折后:{1}  应收:{2}", totalMoney.Format(), discountMoney.Format(), payable.Format());
        }

        /// <summary>
        /// 金额小数设置: 0 保留两位小数, 1 保留整数(小数部分舍弃), 其他 保留整数(小数四舍五入)
        /// </summary>
        private static decimal RoundMoney(decimal money)
        {
            switch (SysConfig.Payment.Decimals)
            {
                case 0:
                    // Math.Round defaults to banker's rounding, so 2.345 becomes 2.34.
                    return Math.Round(money, 2);
                case 1:
                    return Math.Floor(money);
                default:
                    // Rounds midpoints up, so 2.5 becomes 3.
                    return Math.Round(money, MidpointRounding.AwayFromZero);
            }
        }

        private void txtGoodsCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || txtGoodsCode.Text.Trim() == "")
            {
                return;
            }
            ModelCommodity goods = new CommodityService().GetModel(txtGoodsCode.Text.Trim());
            if (goods == null)
            {
                CustomMessageBox.Show("没有此商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            decimal number;
            // A missing, unparsable, zero or negative quantity falls back to 1.
            AddGoods(goods, decimal.TryParse(txtNumber.Text, out number) && number > 0 ? number : 1);
            txtGoodsCode.Clear();
        }

        private void btnPick_Click(object sender, EventArgs e)
        {
            FormCommodityPicker picker = new FormCommodityPicker();
            // Every pick adds one unit, merging with an existing line of the same goods.
            picker.Picked += goods => AddGoods(goods, 1);
            picker.ShowDialog(this);
        }

        private void dgvOrders_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Order line = orders[e.RowIndex];
            decimal number;
            // Invalid or non-positive input keeps the old number, and the refresh then shows that
            // number again.
            if (decimal.TryParse(Convert.ToString(dgvOrders.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out number) && number > 0)
            {
                line.Number = number;
            }
            // Deferred so the grid is not cleared while it is still raising its own edit-end
            // event.
            BeginInvoke(new MethodInvoker(RefreshOrders));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvOrders.CurrentRow != null)
            {
                // Removes by row index, relying on the grid rows matching the list order.
                orders.RemoveAt(dgvOrders.CurrentRow.Index);
                RefreshOrders();
            }
        }

        private void btnCheckout_Click(object sender, EventArgs e)
        {
            if (member == null)
            {
                CustomMessageBox.Show("请先读取会员卡或选择散客!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (orders.Count == 0)
            {
                CustomMessageBox.Show("请选择消费商品!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Walk-in customers skip the card state and expiry check.
            if (!member.IsFIT && (member.State != CardState.正常 || member.Expired))
            {
                CustomMessageBox.Show("此会员卡已锁定、挂失或过期,无法消费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ShowCheckout(payable, PayConfirmed);
        }

        /// <summary>
        /// 收银确认：保存订单、明细、付款和积分，打印小票
        /// </summary>
        private void PayConfirmed(OrderPayType payType, decimal payMoney, decimal payCard, decimal payCash, decimal payCredit, decimal payVoucher, decimal moneyZero)
        {
            // A reopened order keeps its code; a new one gets a timestamp code down to hundredths
            // of a second.
            string code = string.IsNullOrEmpty(OrderCode) ? DateTime.Now.ToString("yyMMddHHmmssff") : OrderCode;
            decimal levelPoint = member.IsFIT || member.MemberLevel == null ? 0 : member.MemberLevel.Point;
            // Points are whole units of payment per level point. For example, 253 paid at 10 per
            // point gives 25 points.
            int gavePoint = levelPoint == 0 ? 0 : (int)Math.Floor(payMoney / levelPoint);
            // Payment split in a fixed order: card, cash, credit, voucher, change.
            string payInfo = payCard + "|" + payCash + "|" + payCredit + "|" + payVoucher + "|" + moneyZero;
            ModelOrderLog order = new ModelOrderLog(code, (byte)OrderType.普通消费, member.ID, member.CardID, member.Name, orders.Sum(o => o.Number), totalMoney, payMoney, payInfo, gavePoint,
                DateTime.Now, LoginUser.Current.ID, LoginUser.Current.Name, payType, string.Join(",", activities.Select(a => a.ID.ToString()).ToArray()), txtRemark.Text);
            // 提成:比例乘该行折后金额,固定金额乘数量
            List<ModelOrderDetail> details = orders.Select(o => new ModelOrderDetail(code, o.GInfo.ID, o.GInfo.GoodsCode, o.GInfo.Name, o.GInfo.Price, o.DiscountPrice, o.Number, o.GInfo.GoodsType != 0)
            {
                Percent = o.Discount,
                StaffMoneyList = o.Commissions.Select(c => new ModelStaffMoney(c.StaffID, c.StaffName, c.ClassID, c.ClassName, c.MoneyLimit, c.MoneyType == 1 ? c.MoneyLimit * o.DiscountPrice : c.MoneyLimit * o.Number)).ToList()
            }).ToList();
            OrderLogService service = new OrderLogService();
            // 挂单、挂账只记录订单，结算时再更新会员的积分和余额
            bool ok = payType == OrderPayType.Temp || payType == OrderPayType.Credit
                ? service.Add(order, details)
                : member.IsFIT ? service.Add(order, details, payCard, 0, 0, 0, 0, "") : service.Add(order, details, payCard, giveMoney, givePoint, reduceMoney, 0, "");
            // The log entry is written whether or not the save succeeded.
            new SysLogService().Add(new ModelSysLog(LoginUser.Current, "商品消费", DbOperation.Add, (ok ? "商品消费成功,订单号:" : "商品消费失败,订单号:") + code, DateTime.Now));
            if (!ok)
            {
                CustomMessageBox.Show("消费失败,请重试!", "错误", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!member.IsFIT)
            {
                // Reloads the member after saving, so the level check sees the updated record.
                MemberLevelHelper.UpdateMemberLevel(1, new MemberService().GetModel(member.CardID));
            }
            if (chkPrint.Checked)
            {
                // The print closure gets its own copy of the lines and card ID, because the order
                // list is cleared right after.
                List<Order> printed = new List<Order>(orders);
                string cardID = member.CardID;
                ThreadDelegator.Execute(() => new Printing().OrderPrint(order, printed, cardID, payInfo));
            }
            CustomMessageBox.Show("消费成功!" + (moneyZero > 0 ? " 找零:" + moneyZero.Format() : ""), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            orders.Clear();
            OrderCode = null;
            txtRemark.Clear();
            // Clearing the card resets the member; otherwise a walk-in sale only empties the grid
            // and a member card is reloaded.
            if (SysConfig.Payment.AutoClearUp)
                MemberCard.Clear();
            else if (member.IsFIT)
                RefreshOrders();
            else
                MemberCard.Refresh();
        }

        private MemberSearch memberSearch1;
        private Label label1;
        private TextBox txtGoodsCode;
        private Label label2;
        private TextBox txtNumber;
        private Button btnPick;
        private Button btnDelete;
        private DataGridView dgvOrders;
        private Label lblPromotion;
        private Label lblTotal;
        private Label label3;
        private TextBox txtRemark;
        private CheckBox chkPrint;
        private Button btnCheckout;
        private FlowLayoutPanel flowLayoutPanel1;
        private Label label4;
        private ComboBox cbxStaff1;
        private ComboBox cbxStaff2;
        private ComboBox cbxStaff3;

        /// <summary>
        /// Only the Number column is editable, and the hidden column 0 holds each line's Guid.
        /// </summary>
        private void InitializeComponent()
        {
            this.memberSearch1 = new MemberSearch();
            this.label1 = new Label();
            this.txtGoodsCode = new TextBox();
            this.label2 = new Label();
            this.txtNumber = new TextBox();
            this.btnPick = new Button();
            this.btnDelete = new Button();
            this.dgvOrders = new DataGridView();
            this.lblPromotion = new Label();
            this.lblTotal = new Label();
            this.label3 = new Label();
            this.txtRemark = new TextBox();
            this.chkPrint = new CheckBox();
            this.btnCheckout = new Button();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.label4 = new Label();
            this.cbxStaff1 = new ComboBox();
            this.cbxStaff2 = new ComboBox();
            this.cbxStaff3 = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.SuspendLayout();
            this.memberSearch1.Location = new Point(0, 0);
            this.memberSearch1.Name = "memberSearch1";
            this.memberSearch1.Size = new Size(800, 90);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(10, 100);
            this.label1.Text = "商品编号:";
            this.txtGoodsCode.Location = new Point(75, 97);
            this.txtGoodsCode.Name = "txtGoodsCode";
            this.txtGoodsCode.Size = new Size(150, 21);
            this.txtGoodsCode.KeyDown += new KeyEventHandler(this.txtGoodsCode_KeyDown);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(235, 100);
            this.label2.Text = "数量:";
            this.txtNumber.Location = new Point(275, 97);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new Size(50, 21);
            this.txtNumber.Text = "1";
            this.btnPick.Location = new Point(335, 95);
            this.btnPick.Name = "btnPick";
            this.btnPick.Text = "选择商品";
            this.btnPick.Click += new EventHandler(this.btnPick_Click);
            this.btnDelete.Location = new Point(420, 95);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "删除商品";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.Location = new Point(10, 125);
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.Size = new Size(780, 270);
            this.dgvOrders.Columns.Add("Guid", "Guid");
            this.dgvOrders.Columns.Add("GoodsCode", "商品编号");
            this.dgvOrders.Columns.Add("GoodsName", "商品名称");
            this.dgvOrders.Columns.Add("Price", "单价");
            this.dgvOrders.Columns.Add("Number", "数量");
            this.dgvOrders.Columns.Add("Discount", "折扣");
            this.dgvOrders.Columns.Add("DiscountPrice", "小计");
            this.dgvOrders.Columns[0].Visible = false;
            foreach (DataGridViewColumn c in this.dgvOrders.Columns)
                c.ReadOnly = c.Name != "Number";
            this.dgvOrders.CellEndEdit += new DataGridViewCellEventHandler(this.dgvOrders_CellEndEdit);
            this.dgvOrders.CurrentCellChanged += new EventHandler(this.dgvOrders_CurrentCellChanged);
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.label4, this.cbxStaff1, this.cbxStaff2, this.cbxStaff3 });
            this.flowLayoutPanel1.Location = new Point(10, 398);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(780, 30);
            this.label4.AutoSize = true;
            this.label4.Margin = new Padding(3, 8, 3, 0);
            this.label4.Text = "提成员工:";
            foreach (ComboBox cb in new[] { this.cbxStaff1, this.cbxStaff2, this.cbxStaff3 })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.Margin = new Padding(3, 5, 10, 5);
                cb.Size = new Size(100, 20);
                cb.SelectedIndexChanged += new EventHandler(this.cbxStaff_SelectedIndexChanged);
            }
            this.cbxStaff1.Name = "cbxStaff1";
            this.cbxStaff2.Name = "cbxStaff2";
            this.cbxStaff3.Name = "cbxStaff3";
            this.lblPromotion.Location = new Point(10, 432);
            this.lblPromotion.Name = "lblPromotion";
            this.lblPromotion.Size = new Size(780, 18);
            this.lblTotal.Location = new Point(10, 452);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(500, 18);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(10, 478);
            this.label3.Text = "备注:";
            this.txtRemark.Location = new Point(50, 475);
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(400, 21);
            this.chkPrint.AutoSize = true;
            this.chkPrint.Location = new Point(470, 477);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Text = "打印消费小票";
            this.btnCheckout.Location = new Point(680, 470);
            this.btnCheckout.Name = "btnCheckout";
            this.btnCheckout.Size = new Size(110, 30);
            this.btnCheckout.Text = "结算";
            this.btnCheckout.Click += new EventHandler(this.btnCheckout_Click);
            this.ClientSize = new Size(800, 510);
            this.Controls.AddRange(new Control[] { this.memberSearch1, this.label1, this.txtGoodsCode, this.label2, this.txtNumber, this.btnPick, this.btnDelete,
                this.dgvOrders, this.flowLayoutPanel1, this.lblPromotion, this.lblTotal, this.label3, this.txtRemark, this.chkPrint, this.btnCheckout });
            this.Name = "FormCommodityConsumption";
            this.Text = "商品消费";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
