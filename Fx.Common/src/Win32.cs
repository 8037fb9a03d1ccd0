/*
 * Both parameters are ignored. The result only reports whether any network interface is up, not
 * whether the internet can actually be reached.
 */
using System.Net.NetworkInformation;

namespace Fx.Common
{
    public static class Win32
    {
        /// <summary>
        /// 是否连接网络
        /// </summary>
        public static bool InternetGetConnectedState(int description, int reservedValue)
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
