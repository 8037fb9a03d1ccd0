/*
 * Keeps eight on/off switches as a nested element read and written through the .NET
 * ConfigurationElement property bag. Each switch has a static ConfigurationProperty descriptor.
 * The descriptors are gathered into one shared collection that the Properties override hands to
 * the base class. Each public property reads or writes the base indexer, using its descriptor as
 * the key. MessageConfig embeds this element under the key "Auto".
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class AutoConfig : ConfigurationElement
    {
        /// <summary>
        /// All eight descriptors declare bool, default false and no options, so a switch absent
        /// from the stored section reads as false instead of raising a missing-attribute error.
        /// </summary>
        static readonly ConfigurationProperty propRegister = new ConfigurationProperty("Register", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propRechargeMoney = new ConfigurationProperty("RechargeMoney", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propRechargeCounting = new ConfigurationProperty("RechargeCounting", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propQuickConsumption = new ConfigurationProperty("QuickConsumption", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propCommodityConsumption = new ConfigurationProperty("CommodityConsumption", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propCountingConsumption = new ConfigurationProperty("CountingConsumption", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAd2Gift = new ConfigurationProperty("Ad2Gift", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAd2Cash = new ConfigurationProperty("Ad2Cash", typeof(bool), false, ConfigurationPropertyOptions.None);

        /// <summary>
        /// Built once per process and shared by every AutoConfig instance; only descriptors listed
        /// here take part in the element's loading and saving, so a new switch needs both a
        /// descriptor and an entry in this list.
        /// </summary>
        static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection()
        {
            propRegister,
            propRechargeMoney,
            propRechargeCounting,
            propQuickConsumption,
            propCommodityConsumption,
            propCountingConsumption,
            propAd2Gift,
            propAd2Cash
        };

        /// <summary>
        /// The base class learns which attributes this element has only from this collection,
        /// rather than from attributes on the properties.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        #region Prototypes
        /// <summary>
        /// Each getter unboxes with an exact (bool) cast, which holds because the descriptor's
        /// declared type and its default are both bool.
        /// </summary>
        public bool Register
        {
            get { return (bool)base[propRegister]; }
            set { base[propRegister] = value; }
        }

        public bool RechargeMoney
        {
            get { return (bool)base[propRechargeMoney]; }
            set { base[propRechargeMoney] = value; }
        }

        public bool RechargeCounting
        {
            get { return (bool)base[propRechargeCounting]; }
            set { base[propRechargeCounting] = value; }
        }

        public bool QuickConsumption
        {
            get { return (bool)base[propQuickConsumption]; }
            set { base[propQuickConsumption] = value; }
        }

        public bool CommodityConsumption
        {
            get { return (bool)base[propCommodityConsumption]; }
            set { base[propCommodityConsumption] = value; }
        }

        public bool CountingConsumption
        {
            get { return (bool)base[propCountingConsumption]; }
            set { base[propCountingConsumption] = value; }
        }

        public bool Ad2Gift
        {
            get { return (bool)base[propAd2Gift]; }
            set { base[propAd2Gift] = value; }
        }

        public bool Ad2Cash
        {
            get { return (bool)base[propAd2Cash]; }
            set { base[propAd2Cash] = value; }
        }
        #endregion
    }
}
