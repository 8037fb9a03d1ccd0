/*
 * Sends one text to a single mobile number through a newly created channel, and shows the
 * channel's reply in a box only when the send fails.
 */
using System;

namespace WinApp.FormUI.VAS
{
    /// <summary>
    /// 短信发送：经短信平台通道发送，发送失败时显示平台的答复(试用版不支持短信功能等)
    /// </summary>
    public class MessageDispatcher
    {
        public void Notify(string mobile, string content)
        {
            var result = MessageChannelFactory.Create().SendMessage(new[] { mobile }, content, null, 0);
            if (!result.IsOK)
            {
                CustomMessageBox.Show(result.Message, "短信发送");
            }
        }
    }
}
