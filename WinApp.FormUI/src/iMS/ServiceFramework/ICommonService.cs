/*
 * Declares a WCF service contract whose two operations take only strings and return nothing.
 * Neither is marked one-way, so each call still waits for the service's reply.
 */
using System.ServiceModel;

namespace iMS.ServiceFramework
{
    [ServiceContract]
    public interface ICommonService
    {
        [OperationContract]
        void Suggest(string name, string tel, string contacts, string area, string content);

        /// <summary>
        /// 记录指纹设备使用
        /// </summary>
        /// <param name="serialNo"></param>
        [OperationContract]
        void UsbKeyUsage(string serialNo);


    }
}
