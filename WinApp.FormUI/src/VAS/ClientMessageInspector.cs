/*
 * An endpoint behavior that, when applied on the client side, adds this same instance to the
 * runtime's message inspectors. Only ApplyClientBehavior acts; the other behavior hooks are empty.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace WinApp.FormUI.VAS
{
    /// <summary>
    /// 短信通道的终结点行为：把消息检查器挂到客户端运行时(请求与答复原样通过)
    /// </summary>
    public class ClientMessageInspector : IEndpointBehavior, IClientMessageInspector
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.MessageInspectors.Add(this); }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
        /// <summary>
        /// Returning null means AfterReceiveReply always receives null as its correlationState.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel) { return null; }
        public void AfterReceiveReply(ref Message reply, object correlationState) { }
    }
}
