using iMS.ServiceFramework;

namespace WinApp.FormUI.VAS
{
    /// <summary>
    /// 短信发送：经短信通道发出，并显示通道的应答
    /// </summary>
    public class MessageDispatcher
    {
        /// <summary>
        /// 向一个手机号发送一条短信
        /// </summary>
        public void Notify(string mobile, string content)
        {
            ServiceReturn result = MessageChannelFactory.Create().SendMessage(new string[] { mobile }, content, null, 0);
            if (!result.IsOK)
            {
                CustomMessageBox.Show(result.Message, "短信发送");
            }
        }
    }
}
