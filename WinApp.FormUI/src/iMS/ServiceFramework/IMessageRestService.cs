using System;
using System.ServiceModel;

namespace iMS.ServiceFramework
{
    /// <summary>
    /// Every call returns a ServiceReturn wrapper, so callers check the result it carries rather
    /// than relying on an exception.
    /// </summary>
    [ServiceContract]
    public interface IMessageRestService
    {
        #region 消息
        /// <summary>
        /// 发送短信
        /// 暂不包含能够群发的相关的接口
        /// </summary>
        /// <param name="mobile">需要发送的对象</param>
        /// <param name="content">信息内容</param>
        /// <param name="sendTime">定时发送的时间</param>
        /// <param name="type">消费的接口类型</param>
        /// <returns>短信的执行结果</returns>
        [OperationContract]
        ServiceReturn SendMessage(String[] mobile, String content, DateTime? sendTime, Int16 type);

        /// <summary>
        ///  获取短信平台的余额
        /// </summary>
        /// <returns>短信的余额信息</returns>
        [OperationContract]
        ServiceReturn<int> GetMessageBalance();

        /// <summary>
        /// 获取短信的发送日志
        /// </summary>
        /// <param name="pageSize">每页条数</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="recordCount">用于返回输出的参数</param>
        /// <returns>短信日志</returns>
        [OperationContract]
        ServiceReturn<string> GetForwardLog(int pageSize, int pageIndex, out int recordCount);

        /// <summary>
        /// 判断连接信息是否有效
        /// </summary>
        [OperationContract]
        ServiceReturn<string> Verify();
        #endregion

    }
}
