namespace WinApp.FormUI.Report
{
    /// <summary>
    /// 员工提成记录（员工管理中“查看提成记录”打开），即员工销售提成统计
    /// </summary>
    public class FormStaffCommissionReport : FormSalesCommissionReport
    {
    }
}
