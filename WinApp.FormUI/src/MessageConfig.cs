/*
 * Keeps the message-service settings in a single process-wide instance of an IMConfig section
 * named "Message". These are an enabled switch, serial number and password strings, a sign string
 * and the nested AutoConfig switches. The static constructor loads that instance once. The static
 * properties then read and write it directly, so all callers share one set of values. Flush passes
 * the instance to Write, and Rebase passes it to Load again.
 */
using System;
using System.Configuration;

namespace WinApp.FormUI
{
    public class MessageConfig : IMConfig
    {
        /// <summary>
        /// Private, so the static instance below is the only one; "Message" is the section name
        /// handed to the base.
        /// </summary>
        private MessageConfig() : base("Message") { }

        static readonly ConfigurationProperty propEnabled = new ConfigurationProperty("Enabled", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propSerialNo = new ConfigurationProperty("SerialNo", typeof(string), String.Empty, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propSerialPwd = new ConfigurationProperty("SerialPwd", typeof(string), String.Empty, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAuto = new ConfigurationProperty("Auto", typeof(AutoConfig), new AutoConfig(), ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propSign = new ConfigurationProperty("Sign", typeof(string), String.Empty, ConfigurationPropertyOptions.None);

        static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() { propEnabled, propSerialNo, propSerialPwd, propAuto, propSign };

        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        #region Properties
        /// <summary>
        /// Declared after the descriptor fields because static initializers run in textual order,
        /// so the descriptors and their collection already exist when this instance is constructed.
        /// </summary>
        static readonly MessageConfig instance = new MessageConfig();
        
        public static bool Enabled
        {
            get { return (bool)instance[propEnabled]; }
            set { instance[propEnabled] = value; }
        }

        public static string SerialNo
        {
            get { return (string)instance[propSerialNo]; }
            set { instance[propSerialNo] = value; }
        }

        public static string SerialPwd
        {
            get { return (string)instance[propSerialPwd]; }
            set { instance[propSerialPwd] = value; }
        }

        public static AutoConfig Auto
        {
            get { return (AutoConfig)instance[propAuto]; }
            set { instance[propAuto] = value; }
        }

        public static string Sign
        {
            get { return (string)instance[propSign]; }
            set { instance[propSign] = value; }
        }
        #endregion

        #region Static Method
        /// <summary>
        /// Runs after all static initializers and before the first use of any static member, so the
        /// first read of Enabled or Auto already follows the Load.
        /// </summary>
        static MessageConfig()
        {
            instance.Load();
        }

        public static void Flush()
        {
            instance.Write();
        }

        /// <summary>
        /// Calls Load again on the shared instance, the same step the static constructor runs once.
        /// </summary>
        public static void Rebase()
        {
            instance.Load();
        }
        #endregion
    }
}
