using System.Drawing;
using Fx.Common;

namespace WinApp.OEM
{
    /// <summary>
    /// 产品名称、图标和短信服务地址
    /// </summary>
    public static class License
    {
        public static string VersionName
        {
            get { return "iMS"; }
        }

        public static Icon AppIcon
        {
            get { return SystemIcons.Application; }
        }

        /// <summary>
        /// 短信服务地址，config.ini [config] ServiceUrl
        /// </summary>
        public static string ServiceUrl
        {
            get { return new IniFile().ReadValue("config", "ServiceUrl"); }
        }
    }
}
