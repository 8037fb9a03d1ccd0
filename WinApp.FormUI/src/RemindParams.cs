/*
 * Binds four configuration attributes: an AutoDisplay switch, a birthday reminder switch, a stock
 * alarm switch and an int threshold. Each getter reads through the base indexer, so an attribute
 * absent from the config yields its declared default.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class RemindParams : ConfigurationElement
    {
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// AutoDisplay is off by default, while the two Enable* switches below default to on.
        /// </summary>
        private static readonly ConfigurationProperty propAutoDisplay =
                new ConfigurationProperty("AutoDisplay",
                    typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool AutoDisplay
        {
            get { return (bool)base[propAutoDisplay]; }
            set { base[propAutoDisplay] = value; }
        }

        private static readonly ConfigurationProperty propEnableRemindBirthday =
                new ConfigurationProperty("EnableRemindBirthday",
                    typeof(bool), true, ConfigurationPropertyOptions.None);
        public bool EnableRemindBirthday
        {
            get { return (bool)base[propEnableRemindBirthday]; }
            set { base[propEnableRemindBirthday] = value; }
        }

        private static readonly ConfigurationProperty propEnableStockAlarm =
                new ConfigurationProperty("EnableStockAlarm",
                    typeof(bool), true, ConfigurationPropertyOptions.None);
        public bool EnableStockAlarm
        {
            get { return (bool)base[propEnableStockAlarm]; }
            set { base[propEnableStockAlarm] = value; }
        }

        /// <summary>
        /// Defaults to 100 when absent. No range check is done here.
        /// </summary>
        private static readonly ConfigurationProperty propStockThreshold =
                new ConfigurationProperty("StockThreshold",
                    typeof(int), 100, ConfigurationPropertyOptions.None);
        public int StockThreshold
        {
            get { return (int)base[propStockThreshold]; }
            set { base[propStockThreshold] = value; }
        }

        /// <summary>
        /// Kept below the four ConfigurationProperty fields, since static fields initialise in text
        /// order and each must be set before the collection includes it.
        /// </summary>
        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() 
        { propAutoDisplay, propEnableRemindBirthday,propEnableStockAlarm,propStockThreshold };
    }
}
