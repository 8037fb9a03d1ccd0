/*
 * Groups membership settings into one configuration element that SysConfig exposes as Membership.
 * These cover point conversion figures, password and card rules, a referral point count and a
 * commission switch. Each setting has a static descriptor with a typed default, and all
 * descriptors share one collection returned by Properties. The public properties read and write
 * the base indexer, casting to the declared type. Every descriptor here is marked IsRequired,
 * unlike those in AutoConfig, PaymentParams and PromotionParams.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class MembershipParams : ConfigurationElement
    {
        #region Fields
        /// <summary>
        /// The defaults are given in the exact declared types, (double)10 and 5M. The getters below
        /// unbox with exact casts, and unboxing a boxed int as double or decimal throws
        /// InvalidCastException, so the default's type must match.
        /// </summary>
        static readonly ConfigurationProperty propPointNumber = new ConfigurationProperty("Point_Number", typeof(double), (double)10, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propPointCash = new ConfigurationProperty("Point_Cash", typeof(decimal), 5M, ConfigurationPropertyOptions.IsRequired);
        /// <summary>
        /// These nine bool switches, from AllowEmptyPassword through AutoRenew, all default to
        /// false.
        /// </summary>
        static readonly ConfigurationProperty propAllowEmptyPassword = new ConfigurationProperty("AllowEmptyPassword", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propAutoLessenLevel = new ConfigurationProperty("AutoLessenLevel", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propAllowEditMoney = new ConfigurationProperty("AllowEditMoney", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propAllowCardmianID = new ConfigurationProperty("AllowCardmianID", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propNotAllowInitialMoney = new ConfigurationProperty("NotAllowInitialMoney", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propNotAllowInitialPoint = new ConfigurationProperty("NotAllowInitialPoint", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propRequirePassword = new ConfigurationProperty("RequirePassword", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propOnlyPlushCard = new ConfigurationProperty("OnlyPlushCard", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propAutoRenew = new ConfigurationProperty("AutoRenew", typeof(bool), false, ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propReferPoint = new ConfigurationProperty("ReferPoint", typeof(int), 100, ConfigurationPropertyOptions.IsRequired);
        /// <summary>
        /// EnableCommission is the only switch here defaulting to true. PaymentParams declares its
        /// own EnableCommission under a different element, and the two values are stored and read
        /// independently.
        /// </summary>
        static readonly ConfigurationProperty propEnableCommission = new ConfigurationProperty("EnableCommission", typeof(bool), true, ConfigurationPropertyOptions.IsRequired);

        static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection()
        {
            propPointNumber,
            propPointCash,
            propAllowEmptyPassword,
            propAutoLessenLevel,
            propAllowEditMoney,
            propAllowCardmianID,
            propNotAllowInitialMoney,
            propNotAllowInitialPoint,
            propRequirePassword,
            propOnlyPlushCard,
            propAutoRenew,
            propReferPoint,
            propEnableCommission
        };

        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return properties;
            }
        }
        #endregion

        #region Prototypes
        /// <summary>
        /// Point_Number is a double while Point_Cash is a decimal. C# has no implicit conversion
        /// between these types, so code combining them needs an explicit cast.
        /// </summary>
        public double Point_Number
        {
            get { return (double)base[propPointNumber]; }
            set { base[propPointNumber] = value; }
        }

        public decimal Point_Cash
        {
            get { return (decimal)base[propPointCash]; }
            set { base[propPointCash] = value; }
        }

        public bool AllowEmptyPassword
        {
            get { return (bool)base[propAllowEmptyPassword]; }
            set { base[propAllowEmptyPassword] = value; }
        }

        public bool AutoLessenLevel
        {
            get { return (bool)base[propAutoLessenLevel]; }
            set { base[propAutoLessenLevel] = value; }
        }

        public bool AllowEditMoney
        {
            get { return (bool)base[propAllowEditMoney]; }
            set { base[propAllowEditMoney] = value; }
        }

        public bool AllowCardmianID
        {
            get { return (bool)base[propAllowCardmianID]; }
            set { base[propAllowCardmianID] = value; }
        }

        public bool NotAllowInitialMoney
        {
            get { return (bool)base[propNotAllowInitialMoney]; }
            set { base[propNotAllowInitialMoney] = value; }
        }

        public bool NotAllowInitialPoint
        {
            get { return (bool)base[propNotAllowInitialPoint]; }
            set { base[propNotAllowInitialPoint] = value; }
        }

        public bool RequirePassword
        {
            get { return (bool)base[propRequirePassword]; }
            set { base[propRequirePassword] = value; }
        }

        public bool OnlyPlushCard
        {
            get { return (bool)base[propOnlyPlushCard]; }
            set { base[propOnlyPlushCard] = value; }
        }

        public bool AutoRenew
        {
            get { return (bool)base[propAutoRenew]; }
            set { base[propAutoRenew] = value; }
        }

        /// <summary>
        /// ReferPoint is the only int setting here, defaulting to 100; the (int) unbox holds
        /// because the declared type is int.
        /// </summary>
        public int ReferPoint
        {
            get { return (int)base[propReferPoint]; }
            set { base[propReferPoint] = value; }
        }

        public bool EnableCommission
        {
            get { return (bool)base[propEnableCommission]; }
            set { base[propEnableCommission] = value; }
        }
        #endregion
    }
}
