/*
 * Caches UI settings from the ini file's config section in static fields and writes changes back.
 * The static constructor runs LoadConfig, so the fields are filled before any member of the class
 * is first used. Each Update*Fields method writes the string to the file before it updates its
 * cached field, which keeps memory and file in step.
 */
using System;
using Fx.Common;
using System.Xml;
using Fx.Common.Security;

namespace WinApp.FormUI
{
    public class AppConfig
    {
        public static String PrintAdMsg = "";

        public static bool isNormal = true;

        public static String MemberFields = "";
        public static String CommodityFields = "";

        public static bool Sys_ExitAutoDBBak=true ;
        public static void UpdateCommodityFields(String str)
        {
            IniFile configFile = new IniFile();
            configFile.WriteValue("config", "CommodityVisibleField", str);
            CommodityFields = str;
        }
        public static void UpdateMemberFields(String str)
        {
            IniFile configFile = new IniFile();
            configFile.WriteValue("config", "MemberVisibleField", str);
             MemberFields= str;
        }
        /// <summary>
        /// Decrypts the arguments value, parses it as XML, edits attributes on the root, then
        /// encrypts the XML and writes it back. Both attributes must already exist on the root
        /// element.
        /// </summary>
        public void UpdateDBBakField(bool exitAutoBak,String bakPath)
        {
             Fx.Common.IniFile iniFile = new Fx.Common.IniFile();
             String str = iniFile.ReadLongValue("config", "arguments");    
            str=DESEncrypt.Decrypt(str);

            XmlDocument doc=new XmlDocument();
            try
            {
                doc.LoadXml( str);
            }catch
            {
                ErrorLog.Add("Arguments读取失败","","");
            }    
            doc.DocumentElement.Attributes["Sys_ExitAutoDBBak"].Value=exitAutoBak?"1":"0" ;
            // An empty path leaves the stored Sys_DBBakPath as it was, while the auto-backup flag
            // is always rewritten as 1 or 0.
            if(bakPath!="")
                doc.DocumentElement.Attributes["Sys_DBBakPath"].Value =bakPath ;

            iniFile.WriteValue("config", "arguments", DESEncrypt.Encrypt( doc.InnerXml));            
        }
        static AppConfig()
        {
            LoadConfig();
        }

        public static void LoadConfig()
        {
            IniFile iniFile = new IniFile();
            CommodityFields = iniFile.ReadValue("config", "CommodityVisibleField");
            MemberFields = iniFile.ReadValue("config", "MemberVisibleField");
            PrintAdMsg = iniFile.ReadLongValue("config", "PrintAdMsg");
        }
    }
}
