namespace WinApp.FormUI.Membership
{
    /// <summary>
    /// 计次卡充次:一张卡的充次,即只含这张卡的批量充次
    /// </summary>
    public class FormRechargeCounting : FormBatchRechargeCounting
    {
        public FormRechargeCounting(string cardId) : base(cardId + ",")
        {
            this.Text = "计次卡充次";
        }
    }
}
