/*
 * Holds the store's descriptive strings (name, phone number, address, logo path and introduction)
 * as one configuration element. It uses the same pattern as the other parameter elements:
 * descriptors, a shared collection and base-indexer accessors. SysConfig stores it under the key
 * "Store" and exposes it as Basic.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class BasicParams : ConfigurationElement
    {
        /// <summary>
        /// Name is the only attribute here marked IsRequired; the other four fall back to their
        /// sample default text when absent.
        /// </summary>
        static readonly ConfigurationProperty propName = new ConfigurationProperty("Name", typeof(string), "示例便利店", ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propPhoneNumber = new ConfigurationProperty("PhoneNumber", typeof(string), "000-00000000", ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAddress = new ConfigurationProperty("Address", typeof(string), "示例市示例区示例路1号", ConfigurationPropertyOptions.None);
        /// <summary>
        /// The literal escapes each backslash, so "\\\\" in source becomes two backslash characters
        /// in the default value.
        /// </summary>
        static readonly ConfigurationProperty propLogo = new ConfigurationProperty("Logo", typeof(string), "D:\\\\1.ico", ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propIntro = new ConfigurationProperty("Intro", typeof(string), "示例便利店,24小时不打烊", ConfigurationPropertyOptions.None);

        static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection()
        {
            propName,
            propPhoneNumber,
            propAddress,
            propLogo,
            propIntro
        };

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return properties;
            }
        }

        #region Prototypes
        /// <summary>
        /// Every descriptor supplies a non-null default, so reading an attribute that was never set
        /// returns that default text rather than null.
        /// </summary>
        public string Name
        {
            get { return (string)base[propName]; }
            set { base[propName] = value; }
        }

        public string PhoneNumber
        {
            get { return (string)base[propPhoneNumber]; }
            set { base[propPhoneNumber] = value; }
        }

        public string Address
        {
            get { return (string)base[propAddress]; }
            set { base[propAddress] = value; }
        }

        public string Logo
        {
            get { return (string)base[propLogo]; }
            set { base[propLogo] = value; }
        }

        public string Intro
        {
            get { return (string)base[propIntro]; }
            set { base[propIntro] = value; }
        }
        #endregion
    }
}
