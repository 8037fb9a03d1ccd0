/*
 * Builds receipt text and sends it to the configured receipt printer. Each public method of
 * Printing appends lines to the shared content list, looking up the member by internal card id
 * first in all but TransferPrint, and then calls ExecPrint. ExecPrint applies printer name and
 * copy count, prints, and clears the content in a finally block. Printing raises PrintPage, which
 * adds title headers and footers and draws every line through a new Printer. Because content is
 * one field reused across calls, a receipt must finish printing before another is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using System.Data;
using Data.Entity;
using Data.Entity.Enum;
using iMS.AppCore;
using Fx.Common;

namespace WinApp.FormUI
{
    /// <summary>
    /// 打印小票
    /// </summary>
    public class Printing
    {
        /// <summary>
        /// Used as a full-width row; Printer.Print never shortens text starting with "---", so this
        /// row is drawn whole even past its cell.
        /// </summary>
        const string separator = "-----------------------------------------------------------------";    //分割线

        /// <summary>
        /// One document for the object's lifetime; its PrintPage handler is attached once in the
        /// constructor.
        /// </summary>
        private readonly PrintDocument printDocument = new PrintDocument();

        /// <summary>
        /// Collects the lines of the receipt being built; ExecPrint empties it after every print
        /// attempt.
        /// </summary>
        private PrintContent content = new PrintContent();

        public Printing()
        {
            // Each Print call raises PrintPage, which reads whatever content holds at that moment.
            printDocument.PrintPage += PrintPage;
        }

        /// <summary>
        /// 消费小票打印
        /// </summary>
        /// <param name="order">订单</param>
        /// <param name="listOrder">订单明细</param>
        /// <param name="cardid">会员内卡</param>
        public void OrderPrint(ModelOrderLog order, List<Payment.Order> listOrder, string cardid, string payInfo)
        {
            // The lookup runs before the order check; a missing member or order ends the method
            // with nothing printed.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;
            if (order == null) return;

            // Title suffix by pay type: Temp adds 挂单, Credit adds 挂账, any other type adds nothing.
            content.Para("消费小票" + (order.PayType == OrderPayType.Temp ? "(挂单)" : order.PayType == OrderPayType.Credit ? "(挂账)" : ""));
            content.Para("会员:" + m.PrintingName);
            // FIT members get neither balance nor points; for others each line is gated by its own
            // config flag.
            if (!m.IsFIT)
            {
                if (SysConfig.Printing.PrintBalance)
                    content.Para("账户余额:" + m.Money.Format());
                if (SysConfig.Printing.PrintAdPoint)
                    content.Para("当前积分:" + m.Point);
            }
            content.Para("");
            // Weights 40+20+20+20 add to 100, each being a percent of the printable width;
            // two-argument Areas align right, and the first cell is always forced left by
            // PrintLine.Fill.
            content.Para(new Area(40, "商品名称"), new Area(20, "单价"), new Area(20, "数量", TextAlign.Middle), new Area(20, "合计"));
            content.Para(separator);
            foreach (var p in listOrder)
            {
                // Each item takes two rows: its name across the full width, then code, unit price,
                // centred quantity and discounted line total.
                content.Para(p.GInfo.Name);
                content.Para(new Area(40, p.GInfo.GoodsCode), new Area(20, p.GInfo.Price.FormatAsPrinting())
                    , new Area(20, p.Number.ToString(), TextAlign.Middle), new Area(20, p.DiscountPrice.FormatAsPrinting()));
            }
            // Total row: a 20% label cell and the amount right-aligned in the remaining 80%.
            content.Para(new Area(20, "合计"), new Area(80, order.TotalMoney.FormatAsPrinting()));
            content.Para(separator);
            content.Para("订单概要:" + listOrder.Count + "项(" + order.TotalNumber + "件商品)");
            content.Para("消费金额:" + order.DiscountMoney.Format());
            // Savings are TotalMoney minus DiscountMoney, e.g. 120 and 100 print 20.
            content.Para("节省金额:" + (order.TotalMoney - order.DiscountMoney).Format());
            // Payment lines go after the amounts and before remark and operator lines.
            AttachPayInfo(payInfo, content);
            if (SysConfig.Printing.PrintRemark && !order.Remark.IsNullOrEmptry())
                content.Para("备注:" + Format(order.Remark));
            content.Para(separator);
            content.Para("操作员:" + order.MasterName);
            content.Para("订单号:" + order.OrderCode);
            content.Para("消费时间:" + order.CreateTime.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 备注格式化,去掉分隔符
        /// </summary>
        /// <param name="remark">备注</param>
        string Format(string remark)
        {
            // Drops every "|" and joins the pieces with nothing between them, e.g. "a|b||c"
            // becomes "abc"; null or empty gives an empty string.
            if (remark.IsNullOrEmptry())
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (var s in (remark ?? string.Empty).Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                sb.Append(s);
            return sb.ToString();
        }


        /// <summary>
        /// 支付详情
        /// </summary>
        /// <param name="payInfo">支付信息集合</param>
        /// <param name="_content">打印小票</param>
        void AttachPayInfo(string payInfo, PrintContent _content)
        {
            //余额付款金额|现金付款金额|银联卡付款金额|代金券支付金额|现金找零
            decimal result = 0;
            // payInfo holds "|"-separated fields in this order: card balance, cash, bank card,
            // voucher and, when written at checkout, change.
            string[] info = payInfo.Split("|".ToCharArray());
            // Needs at least four fields; each prints only when it is non-blank, parses as a
            // decimal and is not zero, so "0" or "x" adds no line.
            if (!string.IsNullOrEmpty(info[0].Trim()) && decimal.TryParse(info[0].Trim(), out result) && result != 0)
                _content.Para("储值卡付款:" + result.Format());
            if (!string.IsNullOrEmpty(info[1].Trim()) && decimal.TryParse(info[1].Trim(), out result) && result != 0)
                _content.Para("现金付款:" + result.Format());
            if (!string.IsNullOrEmpty(info[2].Trim()) && decimal.TryParse(info[2].Trim(), out result) && result != 0)
                _content.Para("银行卡付款:" + result.Format());
            if (!string.IsNullOrEmpty(info[3].Trim()) && decimal.TryParse(info[3].Trim(), out result) && result != 0)
                _content.Para("代金券付款:" + result.Format());
            // Change is optional: it prints only with PrintChange on and a fifth field present,
            // under the same non-blank, numeric, non-zero test.
            if (SysConfig.Printing.PrintChange && info.Length > 4)
                if (!string.IsNullOrEmpty(info[4].Trim()) && decimal.TryParse(info[4].Trim(), out result) && result != 0)
                    _content.Para("现金找零:" + result.Format());
        }

        /// <summary>
        /// 计次消费小票打印
        /// </summary>
        /// <param name="order">订单</param>
        /// <param name="listOrder">计次订单明细</param>
        /// <param name="cardid">会员内卡</param>
        public void OrderCountPrint(ModelOrderLog order, List<Payment.Order> listOrder, string cardid)
        {
            // Only the member is checked for null here; the order is used without a check.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("计次消费小票");
            content.Para("会员:" + m.PrintingName);
            // Remaining count comes from the member record, not from the order.
            content.Para("剩余次数:" + m.OverCount);
            content.Para("");
            // 50+30+20 = 100; none of these cells is centred, so quantity is right-aligned.
            content.Para(new Area(50, "服务项目"), new Area(30, "单价"), new Area(20, "数量"));
            content.Para(separator);
            foreach (var p in listOrder)
            {
                content.Para(p.GInfo.Name);
                content.Para(new Area(50, p.GInfo.GoodsCode), new Area(30, p.GInfo.Price.FormatAsPrinting()), new Area(20, p.Number.ToString()));
            }
            content.Para("");
            // The count total is the order's TotalNumber, not a sum over the listed rows.
            content.Para("计次项目合计:" + order.TotalNumber + "次");
            content.Para(separator);
            content.Para("操作员:" + order.MasterName);
            content.Para("订单号:" + order.OrderCode);
            content.Para("消费时间:" + order.CreateTime.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 消费小票打印
        /// </summary>
        /// <param name="order">订单</param>
        /// <param name="orderDetail">订单明细</param>
        /// <param name="cardid">会员内卡</param>
        public void OrderPrint(ModelOrderLog order, DataTable orderDetail, string cardid, string payInfo)
        {
            // DataTable form of the order receipt; rows need GoodsName, GoodsCode, Price, Number
            // and DiscountPrice, and Price and DiscountPrice go through decimal.Parse, so an empty
            // or non-numeric value throws FormatException before ExecPrint is reached.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            // Unlike the list overload, the title has no pay-type suffix and no points line is
            // printed.
            content.Para("消费小票");
            content.Para("会员:" + m.PrintingName);
            if (!m.IsFIT)
                if (SysConfig.Printing.PrintBalance)
                    content.Para("账户余额:" + m.Money.Format());
            content.Para("");
            content.Para(new Area(40, "商品名称"), new Area(20, "单价"), new Area(20, "数量", TextAlign.Middle), new Area(20, "合计"));
            content.Para(separator);
            foreach (DataRow row in orderDetail.Rows)
            {
                content.Para(row["GoodsName"].ToString());
                content.Para(new Area(40, row["GoodsCode"].ToString()), new Area(20, decimal.Parse(row["Price"].ToString()).FormatAsPrinting())
                    , new Area(20, row["Number"].ToString(), TextAlign.Middle), new Area(20, decimal.Parse(row["DiscountPrice"].ToString()).FormatAsPrinting()));
            }
            content.Para(new Area(20, "合计"), new Area(80, order.TotalMoney.FormatAsPrinting()));
            content.Para(separator);
            content.Para("共消费" + orderDetail.Rows.Count + "项(" + order.TotalNumber + "件商品)");
            // Paid and saved amounts share one line, e.g. TotalMoney 120 and DiscountMoney 100
            // give 100 paid and 20 saved.
            content.Para("实际支付:" + order.DiscountMoney.Format() + " 省:" + (order.TotalMoney - order.DiscountMoney).Format());
            AttachPayInfo(payInfo, content);
            if (SysConfig.Printing.PrintRemark && !order.Remark.IsNullOrEmptry())
                content.Para("备注:" + Format(order.Remark));
            content.Para(separator);
            content.Para("操作员:" + order.MasterName);
            content.Para("订单号:" + order.OrderCode);
            content.Para("消费时间:" + order.CreateTime.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 计次消费小票打印
        /// </summary>
        /// <param name="order">订单</param>
        /// <param name="orderDetail">计次订单明细</param>
        /// <param name="cardid">会员内卡</param>
        public void OrderCountPrint(ModelOrderLog order, DataTable orderDetail, string cardid)
        {
            // Same layout as the list-based count receipt, reading GoodsName, GoodsCode, Price and
            // Number from each row; Price is parsed with decimal.Parse.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("计次消费小票");
            content.Para("会员:" + m.PrintingName);
            content.Para("剩余次数:" + m.OverCount);
            content.Para("");
            content.Para(new Area(50, "服务项目"), new Area(30, "单价"), new Area(20, "数量"));
            content.Para(separator);
            foreach (DataRow row in orderDetail.Rows)
            {
                content.Para(row["GoodsName"].ToString());
                content.Para(new Area(50, row["GoodsCode"].ToString()), new Area(30, decimal.Parse(row["Price"].ToString()).FormatAsPrinting())
                    , new Area(20, row["Number"].ToString()));
            }
            content.Para("");
            content.Para("计次项目合计:" + order.TotalNumber + "次");
            content.Para(separator);
            content.Para("操作员:" + order.MasterName);
            content.Para("订单号:" + order.OrderCode);
            content.Para("消费时间:" + order.CreateTime.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 快速消费小票打印
        /// </summary>
        /// <param name="cardid">会员内卡</param>
        public void OrderQuickPrint(string cardid, ModelOrderLog order)
        {
            // Receipt for a quick order whose service and timing details come as "|"-separated
            // text inside the order itself.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("消费小票");
            content.Para("会员:" + m.PrintingName);
            if (!m.IsFIT)
            {
                if (SysConfig.Printing.PrintBalance)
                    content.Para("账户余额:" + m.Money.Format());
                if (SysConfig.Printing.PrintAdPoint)
                    content.Para("当前积分:" + m.Point);
            }
            content.Para("");
            // The indexer reads a named value; when present, each non-empty "|" piece prints as
            // its own row, e.g. "A|B" gives two rows.
            if (order["ServiceInfo"] != null)
            {
                string[] umsg = order["ServiceInfo"].ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (var um in umsg)
                    content.Para(um);
            }
            if (order["TimingInfo"] != null)
            {
                string[] umsg = order["TimingInfo"].ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                foreach (var um in umsg)
                    content.Para(um);
            }
            content.Para("消费金额:" + order.TotalMoney.Format());
            content.Para("折后金额:" + order.DiscountMoney.Format());
            // Payment details come from the order's own PayInfo rather than from a parameter.
            AttachPayInfo(order.PayInfo, content);
            // Points earned appear only for non-FIT members.
            if (!m.IsFIT)
                content.Para("获得积分:" + order.GavePoint);
            if (SysConfig.Printing.PrintRemark && !order.Remark.IsNullOrEmptry())
                content.Para("备注:" + Format(order.Remark));
            content.Para(separator);
            content.Para("操作员:" + order.MasterName);
            content.Para("订单号:" + order.OrderCode);
            content.Para("消费时间:" + order.CreateTime.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 充值小票打印
        /// </summary>
        /// <param name="cardid">会员内卡</param>
        /// <param name="recInfo">充值信息</param>
        public void RechargeMoneyPrint(string cardid, ModelRechargeLog recInfo)
        {
            // The total balance line is gated by PrintBalance alone, without the FIT check used on
            // order receipts.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("账户充值小票");
            content.Para("会员:" + m.PrintingName);
            if (SysConfig.Printing.PrintBalance)
                content.Para("账户总余额:" + m.Money.Format());
            content.Para("");
            content.Para("充值金额:" + recInfo.Money.Format());
            // The bonus amount is MoneyInfo parsed as a decimal; a null or non-numeric value
            // throws before anything prints.
            content.Para("赠送金额:" + decimal.Parse(recInfo.MoneyInfo).Format());
            content.Para(separator);
            content.Para("操作员:" + recInfo.MasterName);
            content.Para("充值时间:" + recInfo.CreateTime.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 充次小票打印
        /// </summary>
        /// <param name="cardid">会员内卡</param>
        /// <param name="listCount">充次信息</param>
        public void RechargeCountPrint(string cardid, List<CountInfo> listCount)
        {
            // Count recharge receipt listing one card change per entry.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("计次卡充次小票");
            content.Para("会员:" + m.PrintingName);
            content.Para("");
            content.Para(new Area(50, "服务商品"), new Area(20, "次数"), new Area(30, "金额"));
            content.Para(separator);
            // Only CardByCount is read from each entry; each gives a message row, then goods code,
            // remaining count and money.
            foreach (var cb in listCount.Select(t => t.CardByCount))
            {
                content.Para(cb.Msg);
                content.Para(new Area(50, cb.GoodsCode), new Area(20, cb.OverCount.ToString()), new Area(30, cb.Money.FormatAsPrinting()));
            }
            content.Para(separator);
            // Operator and time come from the current login and the clock, not from the recharge
            // records.
            content.Para("操作员:" + LoginUser.Current.Name);
            content.Para("充次时间:" + DateTime.Now.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 积分兑换小票打印
        /// </summary>
        /// <param name="exchangList">兑换订单</param>
        public void ExchangPrint(string cardid, List<ModelExchangLog> exchangList)
        {
            // Requires at least one exchange record: the operator name is read from the first one.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("积分兑换小票");
            content.Para("会员:" + m.PrintingName);
            content.Para("当前积分:" + m.Point);
            content.Para("");
            content.Para(new Area(60, "礼品名称"), new Area(20, "数量"), new Area(20, "积分"));
            content.Para(separator);
            foreach (ModelExchangLog item in exchangList)
            {
                // One row per gift with name, quantity and points in 60/20/20 cells.
                content.Para(new Area(60, item.GoodsName), new Area(20, item.Number.ToString()), new Area(20, item.Point.ToString()));
            }
            content.Para(separator);
            content.Para("操作员:" + exchangList[0].MasterName);
            content.Para("兑换时间:" + DateTime.Now.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 会员卡转账小票打印
        /// </summary>
        /// <param name="fromMember">转出会员</param>
        /// <param name="toMember">转入会员</param>
        /// <param name="transInfo">转账信息</param>
        public void TransferPrint(ModelMember fromMember, ModelMember toMember, ModelTransferLog transInfo)
        {
            // No member lookup: both members are printed as passed, with CardID shown as the
            // member number.
            content.Para("会员卡转账小票");
            content.Para("转出会员编号:" + fromMember.CardID);
            content.Para("转出会员名称:" + fromMember.Name);
            content.Para("转入会员编号:" + toMember.CardID);
            content.Para("转入会员名称:" + toMember.Name);
            content.Para("转账金额:" + transInfo.Money.Format());
            content.Para(separator);
            content.Para("操作员:" + transInfo.MasterName);
            content.Para("转账时间:" + DateTime.Now.FormatAsPrinting());

            ExecPrint();
        }

        /// <summary>
        /// 消费退货小票打印
        /// </summary>
        /// <param name="order">订单</param>
        /// <param name="listOrder">退货订单明细</param>
        /// <param name="cardid">会员内卡</param>
        public void OrderCancelPrint(ModelOrderLog order, List<Payment.Order> listOrder, string cardid)
        {
            // Return receipt; the item table has no line-total column.
            ModelMember m = new MemberService().GetByCardID(cardid);
            if (m == null) return;

            content.Para("消费退货小票");
            content.Para("会员:" + m.PrintingName);
            if (!m.IsFIT)
            {
                if (SysConfig.Printing.PrintBalance)
                    content.Para("账户余额:" + m.Money.Format());
                if (SysConfig.Printing.PrintAdPoint)
                    content.Para("当前积分:" + m.Point);
            }
            content.Para("");
            content.Para(new Area(50, "商品名称"), new Area(30, "单价"), new Area(20, "数量"));
            content.Para(separator);
            foreach (var p in listOrder)
            {
                content.Para(p.GInfo.Name);
                content.Para(new Area(50, p.GInfo.GoodsCode), new Area(30, p.GInfo.Price.FormatAsPrinting()), new Area(20, p.Number.ToString()));
            }
            content.Para("");
            content.Para("共退货" + listOrder.Count + "项(" + order.TotalNumber + "件商品)");
            // The refund shown is the order's DiscountMoney, and GavePoint is shown as the points
            // returned.
            content.Para("退货金额:" + order.DiscountMoney.Format() + "  退还积分:" + order.GavePoint);
            if (SysConfig.Printing.PrintRemark && !order.Remark.IsNullOrEmptry())
                content.Para("备注:" + Format(order.Remark));
            content.Para(separator);
            content.Para("操作员:" + order.MasterName);
            content.Para("订单号:" + order.OrderCode);
            content.Para("退货时间:" + order.CreateTime.FormatAsPrinting());

            ExecPrint();
        }
        
        /// <summary>
        /// 执行打印
        /// </summary>
        void ExecPrint()
        {
            // Printer name and copy count are read from config on every print, so a change applies
            // to the next receipt.
            printDocument.PrinterSettings.PrinterName = SysConfig.Printing.Printer;
            // Copies is a short in PrinterSettings, hence the cast of the configured page count.
            printDocument.PrinterSettings.Copies = (short)SysConfig.Printing.Pages;
            // StandardPrintController prints without the progress dialog that PrintDocument
            // otherwise shows.
            printDocument.PrintController = new StandardPrintController();
            try
            {
                printDocument.Print();
            }
            catch (Exception ex)
            {
                // The error is logged and shown to the user, then swallowed, so callers cannot
                // tell that printing failed.
                ErrorLog.Add("打印小票错误", ex.Message, "");
                CustomMessageBox.Show(ex.Message, "错误", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs after success or failure alike, so the next receipt starts from an empty
                // list.
                content.Clear();
            }
        }



        void PrintPage(object sender, PrintPageEventArgs e)
        {
            // A new Printer per page restarts line positions at the top; width is 186 scaled by
            // GaugeWidth / 58, e.g. a GaugeWidth of 58 gives 186.
            Printer printer = new Printer(186f * (SysConfig.Printing.GaugeWidth / 58));

            // Header inserts at index 0, so titles are fed in reverse to keep their order: "A|B"
            // calls Header(B) then Header(A), leaving A above B.
            string[] title = SysConfig.Printing.Title.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (var s in title.Reverse())
                content.Header(s);
            // A footer, when configured, is preceded by a blank row and a separator, and each "|"
            // piece becomes its own footer row.
            if (!string.IsNullOrEmpty(SysConfig.Printing.Footer))
            {
                content.Para("");
                content.Para(separator);
                foreach (var footItem in SysConfig.Printing.Footer.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
                    content.Footer(footItem);
            }
            // The ad line is added last, with or without a configured footer.
            if (!string.IsNullOrEmpty(AppConfig.PrintAdMsg))
                content.Footer(AppConfig.PrintAdMsg);
            // Everything is drawn on this one page; HasMorePages is never set, so no further pages
            // are requested.
            foreach (var line in content)
            {
                printer.Print(e.Graphics, line);
            }
        }
    }

    /// <summary>
    /// 打印机
    /// </summary>
    public class Printer
    {
        /// <summary>
        /// Added to each cell's left edge and taken off the usable width; at 0 neither changes.
        /// </summary>
        const float margin = 0;                                 //左右边界,可以根据纸张大小间隔多大调整
        /// <summary>
        /// Fixed row pitch: row n is drawn at n * 20 whatever the line's font size.
        /// </summary>
        const float lineHeight = 20;

        private readonly float gaugeWidth;

        /// <summary>
        /// Row counter for this instance, raised once per Print call.
        /// </summary>
        float y = 0;

        public Printer(float gaugeWidth)
        {
            this.gaugeWidth = gaugeWidth - margin;
        }

        public void Print(System.Drawing.Graphics g, PrintLine line)
        {

            // Cells are placed left to right by SeqNo; a cell's x is the sum of the earlier cells'
            // weights over 100 times the width, e.g. weights 40, 20, 20, 20 on width 186 put the
            // third cell at 0.6 * 186 = 111.6.
            var areas = line.Areas.OrderBy(t => t.SeqNo);
            foreach (var area in areas)
            {
                float x = 0f + margin + areas.Where(t => t.SeqNo < area.SeqNo).Sum(t => t.Weight / 100f) * gaugeWidth;

                string txt = area.Text;


                float width = g.MeasureString(txt, line.Font).Width;
                // The cell's own share of the width, e.g. 20 on 186 gives 37.2.
                float allowWidth = gaugeWidth * area.Weight / 100f;

                switch (area.Align)
                {
                    case TextAlign.Left:
                        // Left-aligned text wider than its cell keeps the fitting fraction of its
                        // characters minus two, plus "...": width 200, cell 100 and 20 characters
                        // keep floor(10) - 2 = 8; separator rows are left whole.
                        if (width > allowWidth && !txt.StartsWith("---"))
                            txt = txt.Substring(0, (int)Math.Floor(allowWidth / width * txt.Length) - 2) + "...";
                        break;
                    case TextAlign.Right:
                        // Right alignment ends the text at the cell's right edge; too-wide text is
                        // not cut and runs left into the previous cell.
                        x += allowWidth - width;
                        break;
                    case TextAlign.Middle:
                        // Centres the text in its cell; too-wide text spreads to both sides
                        // equally.
                        x += (allowWidth - width) / 2;
                        break;
                }
                g.DrawString(txt, line.Font, System.Drawing.Brushes.Black, x, y * lineHeight);
            }
            // Advances once per line, even for a line with no cells.
            y++;
        }

    }

    /// <summary>
    /// 打印行
    /// </summary>
    public class PrintLine
    {
        /// <summary>
        /// Default body font, shared by all plain lines; header and footer lines override Font.
        /// </summary>
        private static readonly System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 8, System.Drawing.FontStyle.Regular);


        public PrintLine()
        {
            this.Areas = new List<LineArea>();
        }

        public List<LineArea> Areas { get; private set; }

        /// <summary>
        /// Appends ready-made cells; the public overloads build LineArea values with the next
        /// SeqNo.
        /// </summary>
        private void Fill(params LineArea[] item)
        {
            this.Areas.AddRange(item);
        }

        public virtual System.Drawing.Font Font
        {
            get { return font; }
        }

        public void Fill(float weight, string text, TextAlign align)
        {
            // SeqNo is the 1-based position in the line; the first cell is always forced Left, so
            // it is the one that can be cut with "...".
            int seqNo = this.Areas.Count() + 1;
            this.Fill(new LineArea()
            {
                SeqNo = seqNo,
                Text = text,
                Weight = weight,
                Align = (seqNo == 1 ? TextAlign.Left : align)
            });
        }

        /// <summary>
        /// A single full-width cell of weight 100 with the given alignment.
        /// </summary>
        protected void Fill(string text, TextAlign align)
        {
            int seqNo = this.Areas.Count() + 1;
            this.Fill(new LineArea()
            {
                SeqNo = seqNo,
                Text = text,
                Weight = 100,
                Align = align
            });
        }

        /// <summary>
        /// Virtual so HeaderPrintLine can centre its text; plain and footer lines align left.
        /// </summary>
        public virtual void Fill(string text)
        {
            this.Fill(text, TextAlign.Left);
        }

    }

    /// <summary>
    /// 表头打印行，默认对齐是中心对齐
    /// </summary>
    public class HeaderPrintLine : PrintLine
    {
        /// <summary>
        /// Headers use a larger bold font, and their Fill(string) centres the text.
        /// </summary>
        private static readonly System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 11, System.Drawing.FontStyle.Bold);

        public override System.Drawing.Font Font
        {
            get
            {
                return font;
            }
        }

        public override void Fill(string text)
        {
            this.Fill(text, TextAlign.Middle);
        }
    }

    public class FooterPrintLine : PrintLine
    {
        /// <summary>
        /// Footers use an italic font but keep the base left alignment.
        /// </summary>
        private static readonly System.Drawing.Font font = new System.Drawing.Font("微软雅黑", 9, System.Drawing.FontStyle.Italic);


        public override System.Drawing.Font Font
        {
            get
            {
                return font;
            }
        }
    }

    /// <summary>
    /// 打印的最小单元
    /// </summary>
    public class LineArea
    {

        /// <summary>
        /// 单元序号，从左开始
        /// </summary>
        public int SeqNo { get; set; }

        /// <summary>
        /// 宽度权重，相对该行所有单元
        /// </summary>
        public float Weight { get; set; }

        /// <summary>
        /// Text drawn for this cell, possibly shortened by Printer.Print when left-aligned.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 排列方向
        /// </summary>
        public TextAlign Align { get; set; }
    }

    /// <summary>
    /// 打印单元格的定义
    /// </summary>
    public struct Area
    {
        private readonly float weight;
        private readonly string text;
        private readonly TextAlign align;

        /// <summary>
        /// Two-argument form aligns right, which is why amount columns need no explicit alignment.
        /// </summary>
        public Area(float weight, string text) : this(weight, text, TextAlign.Right)
        { }

        public Area(float weight, string text, TextAlign align)
        {
            this.weight = weight;
            this.text = text;
            this.align = align;
        }

        /// <summary>
        /// 宽度权重，相对该行所有单元
        /// </summary>
        public float Weight
        {
            get
            {
                return this.weight;
            }
        }

        public string Text
        {
            get
            {
                return this.text;
            }
        }

        /// <summary>
        /// 排列方向
        /// </summary>
        public TextAlign Align
        {
            get
            {
                return this.align;
            }
        }

    }

    public class PrintContent : List<PrintLine>
    {
        /// <summary>
        /// Appends one full-width left-aligned line after the existing lines.
        /// </summary>
        public void Para(string text)
        {
            PrintLine line = new PrintLine();
            this.Add(line);
            line.Fill(text);
        }

        /// <summary>
        /// Each Area becomes a cell in argument order; a null array is replaced by one default Area
        /// with weight 0 and null text.
        /// </summary>
        public void Para(params Area[] areas)
        {
            PrintLine line = new PrintLine();
            this.Add(line);
            foreach (var a in areas ?? new Area[1])
                line.Fill(a.Weight, a.Text, a.Align);
        }

        /// <summary>
        /// Inserts at the front, so each new header lands above the previous ones.
        /// </summary>
        public void Header(string text)
        {
            HeaderPrintLine line = new HeaderPrintLine();
            this.Insert(0, line);
            line.Fill(text);
        }

        /// <summary>
        /// Appends at the end, after all body lines.
        /// </summary>
        public void Footer(string text)
        {
            FooterPrintLine line = new FooterPrintLine();
            this.Add(line);
            line.Fill(text);
        }
    }
}
