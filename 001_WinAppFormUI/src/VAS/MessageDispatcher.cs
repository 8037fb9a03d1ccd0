using System;

namespace WinApp.FormUI.VAS
{
    /// <summary>
    /// 短信发送：经短信平台通道发送，平台的答复(试用版不支持短信功能等)记入错误日志
    /// </summary>
    public class MessageDispatcher
    {
        public void Notify(string mobile, string content)
        {
            var result = MessageChannelFactory.Create().SendMessage(new[] { mobile }, content, null, 0);
            if (!result.IsOK)
            {
                Fx.Common.ErrorLog.Add("短信发送", result.Message, mobile);
            }
        }
    }
}
