/*
 * Supplies a client for the message service interface whose calls are answered locally. Create
 * wraps MessageRealProxy in a transparent proxy, and each method called on it returns a
 * ServiceReturn with IsOK false, whose message depends on whether Win32 reports a network
 * connection.
 */
using System;

using System.ServiceModel;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using System.Reflection;
using iMS.ServiceFramework;
using WinApp.OEM;
using Fx.Common;


namespace WinApp.FormUI.VAS
{
    public class MessageChannelFactory : ChannelFactory<IMessageRestService>
    {
        private MessageChannelFactory()
        {
            // Configures the endpoint with a message inspector, the address in License.ServiceUrl
            // and a basic HTTP binding.
            this.Endpoint.Behaviors.Add(new ClientMessageInspector());
            this.Endpoint.Address = new EndpointAddress(License.ServiceUrl);
            this.Endpoint.Binding = new BasicHttpBinding();
        }

        private class MessageRealProxy : RealProxy
        {
            public MessageRealProxy()
                : base(typeof(IMessageRestService))
            {

            }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage reqMsg = (IMethodCallMessage)msg;
                object[] args = new object[reqMsg.Args.Length];
                reqMsg.Args.CopyTo(args, 0);
                // The result object is created from the called method's return type, so each
                // interface method must return a ServiceReturn type with a parameterless
                // constructor. The arguments are copied back as the out arguments of the reply.
                var res = Activator.CreateInstance((reqMsg.MethodBase as MethodInfo).ReturnType) as ServiceReturn;
                if (!Win32.InternetGetConnectedState(0, 0))
                {
                    res.IsOK = false;
                    res.Message = "当前网络不可用，请检查您的网络设置！";
                    return new ReturnMessage(res, args, args.Length, reqMsg.LogicalCallContext, reqMsg);
                }
                else
                {
                    // With a connection present the call still fails, with a message saying the
                    // trial edition has no SMS support.
                    res.IsOK = false;
                    res.Message = "试用版不支持短信功能！";
                    return new ReturnMessage(res, args, args.Length, reqMsg.LogicalCallContext, reqMsg);

                }

            }
        }

        public static IMessageRestService Create()
        {
            MessageRealProxy proxy = new MessageRealProxy();
            return proxy.GetTransparentProxy() as IMessageRestService;
        }
    }
}
