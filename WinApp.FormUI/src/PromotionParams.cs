/*
 * Holds two promotion settings as a configuration element that SysConfig exposes as Promotion: an
 * int BirthdayAndCustom defaulting to 0 and an Enabled switch defaulting to true. Neither
 * attribute is required, so absent attributes read as these defaults.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class PromotionParams : ConfigurationElement
    {
        static readonly ConfigurationProperty propBirthdayAndCustom = new ConfigurationProperty("BirthdayAndCustom", typeof(int), 0, ConfigurationPropertyOptions.None);
        /// <summary>
        /// Enabled reads true unless the stored section sets it to false.
        /// </summary>
        static readonly ConfigurationProperty propEnabled = new ConfigurationProperty("Enabled", typeof(bool), true, ConfigurationPropertyOptions.None);

        static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection()
        {
            propBirthdayAndCustom,
            propEnabled
        };

        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        #region Prototypes
        public int BirthdayAndCustom
        {
            get { return (int)base[propBirthdayAndCustom]; }
            set { base[propBirthdayAndCustom] = value; }
        }

        public bool Enabled
        {
            get { return (bool)base[propEnabled]; }
            set { base[propEnabled] = value; }
        }
        #endregion
    }
}
