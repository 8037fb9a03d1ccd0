namespace iMS.ServiceFramework
{
    /// <summary>
    /// 服务调用的返回结果
    /// </summary>
    public class ServiceReturn
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsOK { get; set; }

        /// <summary>
        /// 提示信息
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// 带返回内容的服务调用结果
    /// </summary>
    public class ServiceReturn<T> : ServiceReturn
    {
        /// <summary>
        /// 返回内容
        /// </summary>
        public T Content { get; set; }
    }
}
