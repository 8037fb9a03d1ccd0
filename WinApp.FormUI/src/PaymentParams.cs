/*
 * Bundles payment settings into one configuration element that SysConfig exposes as Payment. These
 * are switches such as AutoClearUp, AllowFIT, AllowGuaDan and AllowGuaZhang, plus integer settings
 * for decimals, commission type and pay method. It follows the shared pattern: one static
 * descriptor per attribute, a static collection returned by Properties, and public accessors that
 * cast the base indexer value to the declared type. None of the descriptors is marked required, so
 * any attribute absent from the stored section reads as its default.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class PaymentParams : ConfigurationElement
    {
        #region Fields
        static readonly ConfigurationProperty propAutoClearUp = new ConfigurationProperty("AutoClearUp", typeof(bool), false, ConfigurationPropertyOptions.None);
        /// <summary>
        /// AllowFIT and EnableCommission are the two switches defaulting to true; the other six
        /// start as false.
        /// </summary>
        static readonly ConfigurationProperty propAllowFIT = new ConfigurationProperty("AllowFIT", typeof(bool), true, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAllowGuaDan = new ConfigurationProperty("AllowGuaDan", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAllowGuaZhang = new ConfigurationProperty("AllowGuaZhang", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAllowGuaZhangPoint = new ConfigurationProperty("AllowGuaZhangPoint", typeof(bool), false, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAllowChangeMoney = new ConfigurationProperty("AllowChangeMoney", typeof(bool), false, ConfigurationPropertyOptions.None);
        /// <summary>
        /// This is separate from MembershipParams.EnableCommission: the two sit under different
        /// elements and can hold different values.
        /// </summary>
        static readonly ConfigurationProperty propEnableCommission = new ConfigurationProperty("EnableCommission", typeof(bool), true, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propAllowChangeMoneyAdPoint = new ConfigurationProperty("AllowChangeMoneyAdPoint", typeof(bool), false, ConfigurationPropertyOptions.None);
        /// <summary>
        /// The three ints default to 2, 1 and 0, so an unset Decimals reads 2, CommissionType reads
        /// 1 and PayMethod reads 0. No validator is declared on any of them, so no range is
        /// enforced when they are read or set.
        /// </summary>
        static readonly ConfigurationProperty propDecimals = new ConfigurationProperty("Decimals", typeof(int), 2, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propCommissionType = new ConfigurationProperty("CommissionType", typeof(int), 1, ConfigurationPropertyOptions.None);
        static readonly ConfigurationProperty propPayMethod = new ConfigurationProperty("PayMethod", typeof(int), 0, ConfigurationPropertyOptions.None);

        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection()
        {
            propAutoClearUp,
            propAllowFIT,
            propAllowGuaDan,
            propAllowGuaZhang,
            propAllowGuaZhangPoint,
            propAllowChangeMoney,
            propEnableCommission,
            propAllowChangeMoneyAdPoint,
            propDecimals,
            propCommissionType,
            propPayMethod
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
        public bool AutoClearUp
        {
            get { return (bool)base[propAutoClearUp]; }
            set { base[propAutoClearUp] = value; }
        }

        public bool AllowFIT
        {
            get { return (bool)base[propAllowFIT]; }
            set { base[propAllowFIT] = value; }
        }

        public bool AllowGuaDan
        {
            get { return (bool)base[propAllowGuaDan]; }
            set { base[propAllowGuaDan] = value; }
        }

        public bool AllowGuaZhang
        {
            get { return (bool)base[propAllowGuaZhang]; }
            set { base[propAllowGuaZhang] = value; }
        }

        public bool AllowGuaZhangPoint
        {
            get { return (bool)base[propAllowGuaZhangPoint]; }
            set { base[propAllowGuaZhangPoint] = value; }
        }

        public bool AllowChangeMoney
        {
            get { return (bool)base[propAllowChangeMoney]; }
            set { base[propAllowChangeMoney] = value; }
        }

        public bool EnableCommission
        {
            get { return (bool)base[propEnableCommission]; }
            set { base[propEnableCommission] = value; }
        }

        public bool AllowChangeMoneyAdPoint
        {
            get { return (bool)base[propAllowChangeMoneyAdPoint]; }
            set { base[propAllowChangeMoneyAdPoint] = value; }
        }

        /// <summary>
        /// The (int) unbox in each integer getter relies on the descriptor's declared type being
        /// int, which also governs how the stored text is converted.
        /// </summary>
        public int Decimals
        {
            get { return (int)base[propDecimals]; }
            set { base[propDecimals] = value; }
        }

        public int CommissionType
        {
            get { return (int)base[propCommissionType]; }
            set { base[propCommissionType] = value; }
        }

        public int PayMethod
        {
            get { return (int)base[propPayMethod]; }
            set { base[propPayMethod] = value; }
        }
        #endregion
    }
}
