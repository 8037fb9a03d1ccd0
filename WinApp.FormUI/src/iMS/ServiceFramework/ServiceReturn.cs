/*
 * Result types for service calls: a success flag with a message, and a generic subclass that adds
 * the returned content.
 */
namespace iMS.ServiceFramework
{
    /// <summary>
    /// 服务调用结果：是否成功和提示信息
    /// </summary>
    public class ServiceReturn
    {
        public bool IsOK { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// 带返回内容的服务调用结果
    /// </summary>
    public class ServiceReturn<T> : ServiceReturn
    {
        public T Content { get; set; }
    }
}
