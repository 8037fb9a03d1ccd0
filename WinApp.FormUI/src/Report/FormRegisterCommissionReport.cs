/*
 * Lists card-registration commission records in a grid, filtered by an optional date range and an
 * optional staff member, and can print them through a FastReport template. On load, the staff list
 * is filled and the query runs once. Query and export each build the same kind of filter string
 * from the controls and pass it to CardStaffMoneyService.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iMS.AppCore;
using Fx.Common;
using FastReport;
using System.Collections;


namespace WinApp.FormUI.Report
{
    public partial class FormRegisterCommissionReport : Form
    {

        public FormRegisterCommissionReport()
        {
            InitializeComponent();
        }

        #region 事件

        /// <summary>
        /// 初始化相应数据
        /// </summary>
        private void FormRegisterCommissionReport_Load(object sender, EventArgs e)
        {
            //初始化员工列表
            cbStaff.Items.Clear();
            // The placeholder carries the value "0", which the query and export read as "no staff
            // filter".
            cbStaff.Items.Add(new System.Collections.DictionaryEntry("---请选择---", "0"));
            StaffService staffS = new StaffService();
            DataTable dt = staffS.GetList();
            foreach (DataRow dr in dt.Rows)
            {
                cbStaff.Items.Add(new System.Collections.DictionaryEntry(dr["Name"].ToString(), dr["ID"].ToString()));
            }
            // Each item is a DictionaryEntry, so its Key (the staff name) is shown.
            cbStaff.DisplayMember = "Key";
            cbStaff.ValueMember = "Value";
            cbStaff.SelectedIndex = 0;

            // The default window runs from one month before today, since the designer's begin
            // value is a fixed date.
            dtpBegin.Value = System.DateTime.Today.AddMonths(-1);
            this.btnQuery_Click(button_Query, EventArgs.Empty);
        }


        private void btnQuery_Click(object sender, EventArgs e)
        {
            decimal TotalMoney = 0;//统计选中员工提成总金额

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // "1=1" lets every condition below start with " and", whichever of them apply.
            sb.Append("1=1");
            if (this.dtpBegin.Checked)
            {
                // A bound is applied only while its picker's checkbox is ticked. The start is
                // moved one second earlier.
                sb.Append(" and CreateTime>=#" + this.dtpBegin.Value.AddSeconds(-1).FormatAccess() + "#");
            }
            if (this.dtpEnd.Checked)
            {
                // Any end day D becomes 23:59:59 on D, so the whole chosen day is included.
                sb.Append(" and CreateTime<=#" + this.dtpEnd.Value.Date.AddDays(1).AddSeconds(-1).FormatAccess() + "#");
            }


            DictionaryEntry kvc = (DictionaryEntry)this.cbStaff.SelectedItem;
            if (kvc.Value.ToString() != "0")
            {
                sb.Append(" and StaffID=" + ((System.Collections.DictionaryEntry)this.cbStaff.SelectedItem).Value);
            }
            // The grid is cleared before refilling, so repeated queries never stack rows.
            this.dgvCommission.Rows.Clear();

            CardStaffMoneyService cardSMService = new CardStaffMoneyService();
            DataSet ds = cardSMService.GetList(sb.ToString());


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The footer total is summed from the same rows the grid shows.
                TotalMoney = TotalMoney + decimal.Parse(dr["StaffMoney"].ToString());
                dgvCommission.Rows.Add(
                    dr["StaffName"].ToString(),
                       Convert.ToDateTime(dr["CreateTime"]).Format(),

                    Convert.ToDecimal(dr["StaffMoney"]).Format());
            }
            lblTotalMoney.Text = TotalMoney.Format();
        }
        #endregion


        /// <summary>
        /// 导出打印
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            FastReport.Report report = new FastReport.Report();

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("1=1");
            if (this.dtpBegin.Checked)
            {
                // Here the begin value is used without the one-second shift, so the export window
                // can differ slightly from the grid's.
                sb.Append(" and CreateTime>=#" + this.dtpBegin.Value.ToString("yyyy'/'MM'/'dd HH':'mm':'ss") + "#");
            }
            if (this.dtpEnd.Checked)
            {
                sb.Append(" and CreateTime<=#" + this.dtpEnd.Value.Date.AddDays(1).AddSeconds(-1).ToString("yyyy'/'MM'/'dd HH':'mm':'ss") + "#");
            }


            DictionaryEntry kvc = (DictionaryEntry)this.cbStaff.SelectedItem;
            if (kvc.Value.ToString() != "0")
            {
                sb.Append(" and StaffID=" + ((System.Collections.DictionaryEntry)this.cbStaff.SelectedItem).Value);
            }

            CardStaffMoneyService cardSMService = new CardStaffMoneyService();
            DataSet ds = cardSMService.GetListC(sb.ToString());
            // The first table is renamed "Table" before RegisterData exposes it to the loaded
            // template.
            ds.Tables[0].TableName = "Table";
            report.Load(Application.StartupPath + "/ReportFiles/StaffMoney.frx");
            report.RegisterData(ds);
            // TotalSumMoney is computed from the exported rows, not copied from the grid's footer
            // label.
            report.SetParameterValue("TotalSumMoney", ds.Tables[0].Rows.Cast<DataRow>().Sum(dr => Convert.ToDecimal(dr["StaffMoney"])).Format());
            report.Show();
            report.Dispose();
        }
    }
}
