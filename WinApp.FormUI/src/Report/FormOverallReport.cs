/*
 * Builds a summary report for one date range and, optionally, one operator. On load, the operator
 * list fills the combo box, and a first query runs with the "today" radio button, which is checked
 * at design time. GetSearchCriteria turns the radio buttons and the combo box into a where-clause
 * string, and it also writes lblTime and lblMaster. ContextService returns a DataSet, and
 * LoadReportData sums its three tables into the labels. Several totals are then computed by
 * parsing those label texts back, so the order of assignments matters. Printing repeats the query
 * and passes the label texts as parameters to a FastReport template.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using iMS.AppCore;
using WinApp.FormUI.Helpers;
using Microsoft.SqlServer;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Data.OleDb;
using Data.Entity.Enum;
using Data.Entity;
using Fx.DbHelper;
using Fx.Common;
using DataAccess.Core;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;

namespace WinApp.FormUI.Report
{
    public partial class FormOverallReport : Form
    {
        public FormOverallReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Operator ID to preselect in the combo box; 0 selects the all-operators entry.
        /// </summary>
        public int CurrentMaster;
        /// <summary>
        /// When true, the filter panel is hidden, the results panel moves up, and the combo box is
        /// forced to the logged-in user, overriding CurrentMaster.
        /// </summary>
        public bool InHomePage { get; set; }

        private void FormOverallReport_Load(object sender, EventArgs e)
        {
            // Must run before the query, because GetSearchCriteria reads the combo box selection
            // that this step sets up.
            InitializeControls();
            btnQuery_Click(btnQuery, EventArgs.Empty);
        }

        private void InitializeControls()
        {
            // The custom range defaults to one month back through today at midnight, and stays
            // disabled until radioButton_Span is checked.
            dateTimePicker_Start.Value = DateTime.Today.AddMonths(-1);
            dateTimePicker_End.Value = DateTime.Today;
            dateTimePicker_Start.Enabled = false;
            dateTimePicker_End.Enabled = false;

            // Key 0 is the all-operators entry; GetSearchCriteria treats combo index 0 as "no
            // operator filter".
            var degree = new Dictionary<int, string>()
            {
                { 0, "---所有操作员---" }
            };
            var dt = new UserService().GetList("").Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                // A repeated ID in the user table would make Dictionary.Add throw, stopping form
                // load.
                degree.Add(Convert.ToInt32(row["ID"]), row["Name"].ToString());
            }
            // Items bound from a dictionary are KeyValuePair instances, hence the "Value" display
            // member and the "Key" value member below.
            cbMaster.DataSource = new BindingSource()
            {
                DataSource = degree
            };
            cbMaster.DisplayMember = "Value";
            cbMaster.ValueMember = "Key";

            if (CurrentMaster == 0)
            {
                cbMaster.SelectedIndex = 0;
            }
            else
            {
                cbMaster.SelectedValue = CurrentMaster;
            }

            if (this.InHomePage)
            {
                panel1.Visible = false;
                panel2.Top = 10;
                cbMaster.SelectedValue = LoginUser.Current.ID;
            }
        }


        /// <summary>
        /// Expects three tables. Table 0 holds one row per member level with LevelID and MemNumber.
        /// Table 1 holds rows keyed by a type column, with amounts in columns 1 and 2. Table 2
        /// holds order rows with OrderType, PayType, TotalMoney, DiscountMoney, PayInfo and
        /// TotalNumber.
        /// </summary>
        private void LoadReportData(DataSet ds)
        {
            //会员数据统计
            int M_AddNumber = 0;

            //会员详细统计
            var M_Remark = new StringBuilder();

            //开卡收费
            decimal M_Init = 0;

            //现金充值、现金充次、赠送金额
            decimal M_Count = 0;
            decimal M_Money = 0;
            // Taken from column 2 of the type=1 row; it is only used in the given-amount label.
            decimal M_BeiMoney = 0;

            //银联充次
            decimal M_BanMoney = 0;

            //扣款
            decimal M_BackMoney = 0;

            //初始金额
            decimal M_InitMoney = 0;

            //会员银联收入
            decimal M_Bank = 0;
            // Taken from column 2 of the type=6 row; it is also added into the given-amount label.
            decimal M_BankSumMoney = 0;

            //会员明细数据统计
            M_AddNumber = 0;
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                M_AddNumber += int.Parse(row["MemNumber"].ToString());

                // Produces text such as "LevelName:5名 " for each level; an empty table 0 leaves
                // the remark empty.
                M_Remark.Append(MemberLevelHelper.IDToName(int.Parse(row["LevelID"].ToString()))
                    + ":" + row["MemNumber"] + "名 ");
            }

            //会员数据统计
            var drs = ds.Tables[1].Select("type=0");
            // An amount is read only when exactly one row matches; with no rows or with several
            // rows, the value stays 0. The same rule applies to every type lookup below.
            if (drs.Length == 1)
                M_Init = decimal.Parse(drs[0][1].ToString());

            drs = ds.Tables[1].Select("type=1");
            if (drs.Length == 1)
            {
                M_Money = decimal.Parse(drs[0][1].ToString());
                M_BeiMoney = decimal.Parse(drs[0][2].ToString());
            }

            drs = ds.Tables[1].Select("type=6");
            if (drs.Length == 1)
            {
                M_Bank = decimal.Parse(drs[0][1].ToString());
                M_BankSumMoney = decimal.Parse(drs[0][2].ToString());
            }
            drs = ds.Tables[1].Select("type=2");
            if (drs.Length == 1)
                M_Count = decimal.Parse(drs[0][1].ToString());

            drs = ds.Tables[1].Select("type=7");
            if (drs.Length == 1)
                M_BanMoney = decimal.Parse(drs[0][1].ToString());

            drs = ds.Tables[1].Select("type=3");
            if (drs.Length == 1)
                M_BackMoney = decimal.Parse(drs[0][1].ToString());

            drs = ds.Tables[1].Select("type=5");
            if (drs.Length == 1)
                M_InitMoney = decimal.Parse(drs[0][1].ToString());

            //销售数据统计
            drs = ds.Tables[2].Select("OrderType = 0 and PayType=10");
            decimal S_lend = 0; //挂账
            foreach (var dr in drs)
            {
                // Rows with PayType 10 are summed from TotalMoney, while PayType 11 below sums
                // DiscountMoney.
                S_lend += decimal.Parse(dr["TotalMoney"].ToString());
            }

            drs = ds.Tables[2].Select("OrderType=0 and PayType=11");
            decimal S_emptybill = 0; //挂单金额
            foreach (var dr in drs)
            {
                S_emptybill += decimal.Parse(dr["DiscountMoney"].ToString());
            }

            drs = ds.Tables[2].Select(
                "OrderType=0 and PayType<>11 and PayType<>10");
            decimal S_SumMoney = 0; //消费总额（除去挂单、挂账）
            decimal S_cash = 0;
            decimal S_card = 0;
            decimal S_credit = 0;
            decimal S_voucher = 0; //代金券
            foreach (var dr in drs)
            {
                // PayInfo is split on "|", and positions 0 to 3 go to S_credit, S_cash, S_card and
                // S_voucher. For example, "50|20||" adds 50 and 20 and counts the two empty parts
                // as 0. Missing trailing parts also count as 0 because of the Length checks.
                var tmpArr = dr["PayInfo"].ToString().Split("|".ToCharArray());
                S_credit += tmpArr.Length > 0 && tmpArr[0] != "" ? decimal.Parse(tmpArr[0]) : 0;
                S_cash += tmpArr.Length > 1 && tmpArr[1] != "" ? decimal.Parse(tmpArr[1]) : 0;
                S_card += tmpArr.Length > 2 && tmpArr[2] != "" ? decimal.Parse(tmpArr[2]) : 0;
                S_voucher += tmpArr.Length > 3 && tmpArr[3] != "" ? decimal.Parse(tmpArr[3]) : 0;
                S_SumMoney += decimal.Parse(dr["DiscountMoney"].ToString());
            }
            int S_CountNumber = 0;
            // OrderType 1 contributes only a quantity (TotalNumber), not money.
            drs = ds.Tables[2].Select("OrderType=1");
            foreach (var dr in drs)
            {
                S_CountNumber += int.Parse(dr["TotalNumber"].ToString());
            }

            decimal P_card = 0;
            decimal P_cash = 0;

            // OrderType 2 rows use PayInfo position 0 for P_card and position 1 for P_cash.
            drs = ds.Tables[2].Select("OrderType=2");
            foreach (var dr in drs)
            {
                var tmpArr = dr["PayInfo"].ToString().Split("|".ToCharArray());
                P_card += tmpArr.Length > 0 && tmpArr[0] != "" ? decimal.Parse(tmpArr[0]) : 0;
                P_cash += tmpArr.Length > 1 && tmpArr[1] != "" ? decimal.Parse(tmpArr[1]) : 0;
            }

            // OrderType 3 rows use the same four-position PayInfo layout as the sales rows, mapped
            // to balance, cash, UnionPay and voucher.
            drs = ds.Tables[2].Select(
                "OrderType=3 and PayType<>11 and PayType<>10");
            decimal P_YinL = 0;
            decimal P_YuE = 0;
            decimal P_Cash = 0;
            decimal P_voucher = 0;

            decimal P_SumMoney = 0; //快速消费总额
            foreach (var dr in drs)
            {
                var tmpArr = dr["PayInfo"].ToString().Split("|".ToCharArray());
                P_YuE += tmpArr.Length > 0 && tmpArr[0] != "" ? decimal.Parse(tmpArr[0]) : 0; //余额支付
                P_Cash += tmpArr.Length > 1 && tmpArr[1] != "" ? decimal.Parse(tmpArr[1]) : 0; //现金
                P_YinL += tmpArr.Length > 2 && tmpArr[2] != "" ? decimal.Parse(tmpArr[2]) : 0; //银联
                P_voucher += tmpArr.Length > 3 && tmpArr[3] != "" ? decimal.Parse(tmpArr[3]) : 0; //代金券
                P_SumMoney += decimal.Parse(dr["DiscountMoney"].ToString());
            }


            //------------------会员统计数据------------------

            lblAddNumber.Text = M_AddNumber + "名";
            lblRemark.Text = M_Remark.ToString();

            // These member labels use "#0.00", so they always show two decimals. The sales labels
            // further down use the default decimal ToString, so their decimal places follow the
            // stored values.
            lblRec_Init.Text = "￥" + M_Init.ToString("#0.00");
            lblRec_Money.Text = "￥" + M_Money.ToString("#0.00");
            lblRec_Bank.Text = "￥" + M_Bank.ToString("#0.00");
            lbl_GiveMoney.Text = "￥" + (decimal.Parse(M_BeiMoney.ToString()) + decimal.Parse(M_BankSumMoney.ToString())).ToString("#0.00");
            lblRec_Count.Text = "￥" + M_Count.ToString("#0.00");
            lblrec_banCount.Text = "￥" + M_BanMoney.ToString("#0.00");
            lblrec_BackMoney.Text = "￥" + M_BackMoney.ToString("#0.00");
            lblrec_InitMoney.Text = "￥" + M_InitMoney.ToString("#0.00");

            // Parses the labels set just above, so they must be assigned first: count + top-up +
            // card fee + initial balance − deduction. For example, 100 + 200 + 10 + 50 − 30 gives
            // "￥330.00".
            lblMSumMoneys.Text = "￥" +
                                 (decimal.Parse(lblRec_Count.Text.Replace("￥", "")) +
                                  decimal.Parse(lblRec_Money.Text.Replace("￥", "")) +

                                  decimal.Parse(lblRec_Init.Text.Replace("￥", "")) +
                                  decimal.Parse(lblrec_InitMoney.Text.Replace("￥", "")) -

                                  decimal.Parse(lblrec_BackMoney.Text.Replace("￥", ""))).ToString("#0.00");
            // Bank member income is the UnionPay count top-up plus the UnionPay top-up.
            lblBankSumMoneys.Text = "￥" +
                                    (decimal.Parse(lblrec_banCount.Text.Replace("￥", "")) +
                                     decimal.Parse(lblRec_Bank.Text.Replace("￥", ""))).ToString("#0.00");



            //------------------销售数据统计------------------
            lblSumSellMoney.Text = "￥" + S_SumMoney;
            // lbl_pay_credit (position 0) sits beside the balance-payment caption, and
            // lbl_pay_card (position 2) sits beside the UnionPay caption.
            lbl_pay_card.Text = "￥" + S_card;
            lbl_pay_cash.Text = "￥" + S_cash;
            lbl_pay_credit.Text = "￥" + S_credit;
            lbl_pay_voucher.Text = "￥" + S_voucher;
            lbl_pay_emptybill.Text = "￥" + S_emptybill;
            lbl_pay_lend.Text = "￥" + S_lend;

            lbl_order_point.Text = "￥" + P_SumMoney;
            lblPoint_YuE.Text = "￥" + P_YuE;
            lblPoint_Cash.Text = "￥" + P_Cash;
            lblPoint_YinL.Text = "￥" + P_YinL;
            lblPoint_Voucher.Text = "￥" + P_voucher;

            lbl_order_count.Text = S_CountNumber + "次";
            // Stripping "-" makes these labels always show a leading minus whatever the stored
            // sign. For example, P_card −30 and P_cash −20 give "-￥50", "-￥30" and "-￥20".
            lbl_order_cancel.Text = "-￥" + (P_card + P_cash).ToString().Replace("-", "");
            lblorder_point_card.Text = "-￥" + P_card.ToString().Replace("-", "");
            lblorder_cancel_cash.Text = "-￥" + P_cash.ToString().Replace("-", "");


            //----------------------------------------消费统计数据-------------------------------------------------
            //综合现金总收入=开卡付费、初始余额、现金充值充次收入+消费现金支付金额+快速消费现金支付金额-退货现金退款
            decimal totalmoneys = decimal.Parse(lbl_pay_cash.Text.Replace("￥", "")) +
                                  decimal.Parse(lblMSumMoneys.Text.Replace("￥", "")) + //现金充值+现金充次+开卡收费+初始余额-扣款
                                  decimal.Parse(lblPoint_Cash.Text.Replace("￥", "")) +
                                  decimal.Parse(lblorder_cancel_cash.Text.Replace("￥", "")); //负数


            // Because lblorder_cancel_cash reads "-￥20", removing "￥" parses to −20, so the refund
            // is subtracted. For example, 120 + 330 + 40 − 20 = 470.
            lblTotalMoneys.Text = "￥" + totalmoneys;

            // Only the bank member label and the position-2 sales total feed this sum.
            decimal totalmoneysBank = decimal.Parse(lblBankSumMoneys.Text.Replace("￥", "")) +
                                      decimal.Parse(lbl_pay_card.Text.Replace("￥", "")); //银联充次+银联充值+消费银联支付
            lblTotalBankMoneys.Text = "￥" + totalmoneysBank;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The where string from GetSearchCriteria goes straight to the service; the labels are
            // overwritten on each query.
            var ds = new ContextService().GetOverallReportData(GetSearchCriteria());
            LoadReportData(ds);
        }

        private void radioButton_Span_CheckedChanged(object sender, EventArgs e)
        {
            // The pickers are editable only while the custom-range option is selected.
            dateTimePicker_Start.Enabled = radioButton_Span.Checked;
            dateTimePicker_End.Enabled = radioButton_Span.Checked;
        }

        /// <summary>
        /// 根据查询条件返回Where限定的字符串
        /// </summary>
        /// <returns></returns>
        private string GetSearchCriteria()
        {
            // Defaults to the whole of today in case no radio button is checked.
            var start = DateTime.Today;
            var end = DateTime.Today.AddDays(1).AddSeconds(-1);


            // "1 = 1" lets every later condition start with " and".
            var resultStr = new StringBuilder("1 = 1");

            // Index −1 (no selection) and index 0 (all operators) add no operator filter.
            if (cbMaster.SelectedIndex != -1 && cbMaster.SelectedIndex != 0)
            {
                resultStr.AppendFormat(" and MasterID={0}", cbMaster.SelectedValue);
            }
            if (radioButton_Today.Checked)//今天
            {
                start = DateTime.Today;
                end = DateTime.Today.AddDays(1).AddSeconds(-1);
            }
            else if (radioButton_Yesterday.Checked)//昨天
            {
                start = DateTime.Today.AddDays(-1);
                // Yesterday runs from 00:00:00 to 23:59:59 of the previous day.
                end = DateTime.Today.AddSeconds(-1);
            }
            else if (radioButton_Week.Checked)//近一周
            {
                // This range covers eight calendar days. If today is the 10th, it runs from the
                // 3rd at 00:00:00 to the 10th at 23:59:59; the 30-day option likewise spans 31
                // days.
                start = DateTime.Today.AddDays(-7);
                end = DateTime.Today.AddDays(1).AddSeconds(-1);
            }

            else if (radioButton_Month.Checked)//本月
            {
                // Runs from the first of the current month to the end of today.
                start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                end = DateTime.Today.AddDays(1).AddSeconds(-1);
            }
            else if (radionButton_30Days.Checked)//近30天
            {
                start = DateTime.Today.AddDays(-30);
                end = DateTime.Today.AddDays(1).AddSeconds(-1);
            }
            else if (radioButton_Span.Checked)//自定义
            {
                start = dateTimePicker_Start.Value;
                // Both pickers are set to midnight in InitializeControls, so the end becomes
                // 23:59:59 of the chosen day. The start keeps any time-of-day the picker holds.
                end = dateTimePicker_End.Value.AddDays(1).AddSeconds(-1);
            }

            //拼接时间条件,日期类型的默认开始时间为00:00:00
            resultStr.AppendFormat(" and CreateTime between #{0}# and #{1}# ",
                start.FormatAccess(),
                end.FormatAccess());

            //界面上显示时间范围
            lblTime.Text = start.Format() + " -- " + end.Format();
            // Removing dashes turns the all-operators entry into plain text; btnPrint_Click reads
            // both lblTime and lblMaster.
            lblMaster.Text = cbMaster.Text.Replace("-", "");

            return resultStr.ToString();
        }

        //联机打印
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Repeats the query with the current filters, so the print matches the screen even if
            // Query was not pressed.
            var ds = new ContextService().GetOverallReportData(GetSearchCriteria());
            LoadReportData(ds);
            using (var report = new FastReport.Report())
            {
                // Renames table 0 so the template can find it under the name "Table".
                ds.Tables[0].TableName = "Table";
                // The template path is resolved against the executable's directory.
                report.Load(Application.StartupPath + "/ReportFiles/Overall.frx");
                report.RegisterData(ds);
                // Every parameter receives display text, including the "￥" sign and, for the
                // refunds, the leading minus.
                report.SetParameterValue("Time", lblTime.Text);
                report.SetParameterValue("master", lblMaster.Text);
                //会员统计
                report.SetParameterValue("M_AddNumber", lblAddNumber.Text);
                report.SetParameterValue("remark", lblRemark.Text);

                report.SetParameterValue("M_SumMoney", lblMSumMoneys.Text);
                report.SetParameterValue("M_Init", lblRec_Init.Text);
                report.SetParameterValue("M_Count", lblRec_Count.Text);
                report.SetParameterValue("M_Money", lblRec_Money.Text);
                report.SetParameterValue("M_Bank", lblRec_Bank.Text);
                report.SetParameterValue("M_Moneyinfo", lbl_GiveMoney.Text);
                report.SetParameterValue("M_InitMoney", lblrec_InitMoney.Text);
                report.SetParameterValue("M_BankCount", lblrec_banCount.Text);
                report.SetParameterValue("M_BackMoney", lblrec_BackMoney.Text);
                report.SetParameterValue("M_BankSumMoney", lblBankSumMoneys.Text);

                report.SetParameterValue("S_SumMoney", lblSumSellMoney.Text);
                report.SetParameterValue("S_voucher", lbl_pay_voucher.Text);
                report.SetParameterValue("S_cash", lbl_pay_cash.Text);
                // The pairing is as written: S_card takes lbl_pay_credit and S_credit takes
                // lbl_pay_card. The template's parameter use must match this pairing.
                report.SetParameterValue("S_card", lbl_pay_credit.Text);
                report.SetParameterValue("S_credit", lbl_pay_card.Text);
                report.SetParameterValue("S_emptybill", lbl_pay_emptybill.Text);
                report.SetParameterValue("S_lend", lbl_pay_lend.Text);

                report.SetParameterValue("P_pointSumMoney", lbl_order_point.Text);
                // P_card receives the quick-consumption balance total, and P_Credit receives its
                // UnionPay total.
                report.SetParameterValue("P_card", lblPoint_YuE.Text);
                report.SetParameterValue("P_Credit", lblPoint_YinL.Text);
                report.SetParameterValue("P_Voucher", lblPoint_Voucher.Text);
                report.SetParameterValue("P_cash", lblPoint_Cash.Text);
                report.SetParameterValue("P_Count", lbl_order_count.Text);

                report.SetParameterValue("P_BlackMoneys", lbl_order_cancel.Text);
                report.SetParameterValue("P_BlackCash", lblorder_cancel_cash.Text);
                report.SetParameterValue("P_Blackcard", lblorder_point_card.Text);
                report.SetParameterValue("TotalMoneys", lblTotalMoneys.Text);
                report.SetParameterValue("TotalBankMoneys", lblTotalBankMoneys.Text);

                // The report object is disposed when the using block exits after Show returns.
                report.Show();
            }
        }
    }
}
