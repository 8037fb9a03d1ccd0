/*
 * Exposes email settings (Enabled, From, Pwd, SMTP, To) as static properties over one private
 * instance whose base is built with the name "Email". Static field initialisers create that
 * instance, and the static constructor then calls Load on it, all before any property is first
 * used. Each getter and setter goes through the instance indexer, keyed by the
 * ConfigurationProperty objects that the Properties override returns. Setters change only the
 * in-memory instance, and Flush calls Write to persist the values.
 */
using System.Configuration;
using System.Security.Cryptography;
using WinApp;
using Fx.Common;

namespace WinApp.FormUI
{
 public class EmailConfig : IMConfig
 {

  
        /// <summary>
        /// Every property is marked IsRequired, with a default of false for Enabled and an empty
        /// string for the four string settings.
        /// </summary>
        private static readonly ConfigurationProperty propEnabled=
            new ConfigurationProperty("Enabled", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);

        private static readonly ConfigurationProperty propFrom=
            new ConfigurationProperty("From", typeof(string), string.Empty, ConfigurationPropertyOptions.IsRequired);

        private static readonly ConfigurationProperty propPwd =
            new ConfigurationProperty("Pwd", typeof(string), string.Empty, ConfigurationPropertyOptions.IsRequired);

        private static readonly ConfigurationProperty propSMTP =
            new ConfigurationProperty("SMTP", typeof(string), string.Empty, ConfigurationPropertyOptions.IsRequired);

        private static readonly ConfigurationProperty propTo =
            new ConfigurationProperty("To", typeof(string), string.Empty, ConfigurationPropertyOptions.IsRequired);

        /// <summary>
        /// Properties returns this collection, so the indexer calls below can only use these five
        /// keys.
        /// </summary>
        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection()
        {
            propEnabled,
            propFrom,
            propPwd,
            propSMTP,
            propTo
        };


        private EmailConfig()
            : base("Email")
        { }

        /// <summary>
        /// Declared after properties, so the collection is already built when the instance is
        /// constructed, and the instance exists before the static constructor body runs.
        /// </summary>
        private static readonly EmailConfig instance = new EmailConfig();

        /// <summary>
        /// The runtime runs this once, before the first access to any static member, so reading
        /// EmailConfig.Enabled the first time loads every value.
        /// </summary>
        static EmailConfig()
        {
            instance.Load();
        }
  
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }



        public static bool Enabled
        {
            get
            {
                // Unboxes the stored object, so a value that is not a bool would throw
                // InvalidCastException here.
                return (bool)instance[propEnabled];
            }
            set
            {
                instance[propEnabled] = value;
            }
        }

        public static string From
        {
            get
            {
                return (string)instance[propFrom];
            }
            set
            {
                instance[propFrom] = value;
            }
        }

        public static string Pwd
        {
            get
            {
                return (string)instance[propPwd];
            }
            set
            {
                instance[propPwd] = value;
            }
        }

        public static string SMTP
        {
            get
            {
                return (string)instance[propSMTP];
            }
            set
            {
                instance[propSMTP] = value;
            }
        }

        public static string To
        {
            get
            {
                return (string)instance[propTo];
            }
            set
            {
                instance[propTo] = value;
            }
        }

        /// <summary>
        /// Needed after any setter call, because the setters only change the loaded instance.
        /// </summary>
        public static void Flush()
        {
            instance.Write();
        }
 }
}
