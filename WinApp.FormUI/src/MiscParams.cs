/*
 * Binds seven configuration attributes to typed properties: log cleanup settings, a backup path,
 * an update switch, a message flag and two point settings. Each getter reads through the base
 * indexer, so an attribute absent from the config yields the default declared beside it.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class MiscParams : ConfigurationElement
    {
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// All three bool attributes in this class, this one included, default to false when
        /// absent.
        /// </summary>
        private static readonly ConfigurationProperty propAutoClearLog =
                new ConfigurationProperty("AutoClearLog",
                    typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool AutoClearLog
        {
            get { return (bool)base[propAutoClearLog]; }
            set { base[propAutoClearLog] = value; }
        }

        /// <summary>
        /// Defaults to 7 when the attribute is absent. No range is enforced here, so zero or a
        /// negative count passes through.
        /// </summary>
        private static readonly ConfigurationProperty propClearLogBeforeDays =
                new ConfigurationProperty("ClearLogBeforeDays",
                    typeof(int), 7, ConfigurationPropertyOptions.None);
        public int ClearLogBeforeDays
        {
            get { return (int)base[propClearLogBeforeDays]; }
            set { base[propClearLogBeforeDays] = value; }
        }

        /// <summary>
        /// Defaults to a fixed absolute path on the D: drive when the attribute is absent.
        /// </summary>
        private static readonly ConfigurationProperty propBackupPath =
                new ConfigurationProperty("BackupPath",
                    typeof(string), @"D:\会员系统数据库备份", ConfigurationPropertyOptions.None);
        public string BackupPath
        {
            get { return (string)base[propBackupPath]; }
            set { base[propBackupPath] = value; }
        }

        private static readonly ConfigurationProperty propShowGarmeRixMessage =
                new ConfigurationProperty("ShowGarmeRixMessage",
                    typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool ShowGarmeRixMessage
        {
            get { return (bool)base[propShowGarmeRixMessage]; }
            set { base[propShowGarmeRixMessage] = value; }
        }

        private static readonly ConfigurationProperty propAutoUpdate =
                new ConfigurationProperty("AutoUpdate",
                    typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool AutoUpdate
        {
            get { return (bool)base[propAutoUpdate]; }
            set { base[propAutoUpdate] = value; }
        }

        /// <summary>
        /// An int that defaults to 0. No range is enforced here.
        /// </summary>
        private static readonly ConfigurationProperty propPointReferType =
                new ConfigurationProperty("PointReferType",
                    typeof(int), 0, ConfigurationPropertyOptions.None);
        public int PointReferType
        {
            get { return (int)base[propPointReferType]; }
            set { base[propPointReferType] = value; }
        }

        /// <summary>
        /// The attribute key is spelled PointReferPrecent, unlike the property name, so config
        /// entries must use that spelling. The default is 10.
        /// </summary>
        private static readonly ConfigurationProperty propPointRefererPercent =
                   new ConfigurationProperty("PointReferPrecent",
                       typeof(int), 10, ConfigurationPropertyOptions.None);
        public int PointReferPercent
        {
            get { return (int)base[propPointRefererPercent]; }
            set { base[propPointRefererPercent] = value; }
        }

        /// <summary>
        /// Static fields initialise in text order, so this collection is built only after every
        /// ConfigurationProperty above it is set. To add an attribute, declare it above and list it
        /// here, or the element will not read it from the config.
        /// </summary>
        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() { propAutoClearLog, propClearLogBeforeDays, propBackupPath, propShowGarmeRixMessage, propAutoUpdate, propPointReferType, propPointRefererPercent };

    }
}
