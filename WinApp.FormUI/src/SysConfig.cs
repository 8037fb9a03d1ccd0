/*
 * Exposes the application's main settings as one process-wide IMConfig section named "Arguments".
 * It holds nine nested parameter elements: store, membership, payment, promotion, printing,
 * reminding, misc, pole display and IC card. The static constructor builds and loads the single
 * instance, and each static property returns the matching nested element from it. Callers change
 * settings through that element's own setters, then call Flush to pass the whole instance to
 * Write. PoleDisplay, for one, reads its port settings through the PoleDisplay property here.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class SysConfig : IMConfig
    {
        /// <summary>
        /// Private, so the instance built in the static constructor is the only one; "Arguments" is
        /// the section name handed to the base.
        /// </summary>
        private SysConfig() : base("Arguments") { }

        #region Properties
        /// <summary>
        /// Left unassigned here because the static constructor assigns it. That constructor runs
        /// after every static field initializer below, so all descriptors exist before the instance
        /// is built.
        /// </summary>
        static readonly SysConfig instance;
        
        /// <summary>
        /// Each nested element is required and gets a fresh default instance. The stored key
        /// "Store" differs from the property name Basic that callers use.
        /// </summary>
        static readonly ConfigurationProperty basicProp = new ConfigurationProperty("Store", typeof(BasicParams), new BasicParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propMembership = new ConfigurationProperty("Membership", typeof(MembershipParams), new MembershipParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propPayment = new ConfigurationProperty("Payment", typeof(PaymentParams), new PaymentParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propPromotion = new ConfigurationProperty("Promotion", typeof(PromotionParams), new PromotionParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propPrinting = new ConfigurationProperty("Printing", typeof(PrintingParams), new PrintingParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propReminding = new ConfigurationProperty("Reminding", typeof(RemindParams), new RemindParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propMisc = new ConfigurationProperty("Misc", typeof(MiscParams), new MiscParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propPoleDisplay = new ConfigurationProperty("PoleDisplay", typeof(PoleDisplayParams), new PoleDisplayParams(), ConfigurationPropertyOptions.IsRequired);
        static readonly ConfigurationProperty propICCard = new ConfigurationProperty("ICCard", typeof(ICCardParams), new ICCardParams(), ConfigurationPropertyOptions.IsRequired);

        static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() { 
            basicProp,
            propMembership, 
            propPayment, 
            propPromotion, 
            propPrinting, 
            propReminding,
            propMisc,
            propPoleDisplay,
            propICCard
        };

        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        #region Prototypes
        /// <summary>
        /// The properties have getters only, so a nested element cannot be swapped out. Changes
        /// made through its own setters land on the shared instance and reach Write when Flush is
        /// called.
        /// </summary>
        public static BasicParams Basic
        {
            get
            {
                return (BasicParams)instance[basicProp];
            }
        }

        public static MembershipParams Membership
        {
            get
            {
                return (MembershipParams)instance[propMembership];
            }
        }

        public static PaymentParams Payment
        {
            get
            {
                return (PaymentParams)instance[propPayment];
            }
        }

        public static PromotionParams Promotion
        {
            get
            {
                return (PromotionParams)instance[propPromotion];
            }
        }

        public static PrintingParams Printing
        {
            get
            {
                return (PrintingParams)instance[propPrinting];
            }
        }

        public static RemindParams Reminding
        {
            get
            {
                return (RemindParams)instance[propReminding];
            }
        }

        public static MiscParams Misc
        {
            get
            {
                return (MiscParams)instance[propMisc];
            }
        }

        public static PoleDisplayParams PoleDisplay
        {
            get { return (PoleDisplayParams)instance[propPoleDisplay]; }
        }

        public static ICCardParams ICCard
        {
            get
            {
                return (ICCardParams)instance[propICCard];
            }
        }
        #endregion

        #endregion

        #region Static Method
        /// <summary>
        /// Load is called only here; unlike MessageConfig with Rebase, this class offers no method
        /// to call Load again.
        /// </summary>
        static SysConfig()
        {
            instance = new SysConfig();
            instance.Load();
        }

        public static void Flush()
        {
            instance.Write();
        }
        #endregion
    }
}
