/*
 * Binds eleven print configuration attributes to typed properties. They are an Enabled switch, the
 * printer name, a print type, a gauge width, title and footer text, a page count and four Print*
 * flags. Each getter reads through the base indexer, so an attribute absent from the config yields
 * the default declared beside it.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class PrintingParams : ConfigurationElement
    {
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// Off by default, as are the four Print* flags below.
        /// </summary>
        private static readonly ConfigurationProperty propEnabled =
                new ConfigurationProperty("Enabled",
                    typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool Enabled
        {
            get { return (bool)base[propEnabled]; }
            set { base[propEnabled] = value; }
        }

        /// <summary>
        /// Defaults to an empty string when no printer is configured.
        /// </summary>
        private static readonly ConfigurationProperty propPrinter =
                new ConfigurationProperty("Printer",
                    typeof(string), string.Empty, ConfigurationPropertyOptions.None);
        public string Printer
        {
            get { return (string)base[propPrinter]; }
            set { base[propPrinter] = value; }
        }

        /// <summary>
        /// The attribute key is PrintType while the property is Print_Type, so code uses one name
        /// and the config file the other. The default is 0.
        /// </summary>
        private static readonly ConfigurationProperty propPrintType =
                new ConfigurationProperty("PrintType",
                    typeof(int), 0, ConfigurationPropertyOptions.None);
        public int Print_Type
        {
            get { return (int)base[propPrintType]; }
            set { base[propPrintType] = value; }
        }

        /// <summary>
        /// A float that defaults to 58. No unit or range is enforced here.
        /// </summary>
        private static readonly ConfigurationProperty propGaugeWidth =
                new ConfigurationProperty("GaugeWidth",
                    typeof(float), 58f, ConfigurationPropertyOptions.None);
        public float GaugeWidth
        {
            get { return (float)base[propGaugeWidth]; }
            set { base[propGaugeWidth] = value; }
        }

        /// <summary>
        /// Title and Footer both default to empty strings.
        /// </summary>
        private static readonly ConfigurationProperty propTitle =
                new ConfigurationProperty("Title",
                    typeof(string), string.Empty, ConfigurationPropertyOptions.None);
        public string Title
        {
            get { return (string)base[propTitle]; }
            set { base[propTitle] = value; }
        }

        private static readonly ConfigurationProperty propFooter =
                new ConfigurationProperty("Footer",
                    typeof(string), string.Empty, ConfigurationPropertyOptions.None);
        public string Footer
        {
            get { return (string)base[propFooter]; }
            set { base[propFooter] = value; }
        }

        /// <summary>
        /// Defaults to 1. No lower bound is enforced, so 0 or a negative count passes through
        /// unchanged.
        /// </summary>
        private static readonly ConfigurationProperty propPages =
            new ConfigurationProperty("Pages",
                typeof(int), 1, ConfigurationPropertyOptions.None);
        public int Pages
        {
            get { return (int)base[propPages]; }
            set { base[propPages] = value; }
        }

        /// <summary>
        /// Each of the four Print* flags defaults to false when its attribute is absent.
        /// </summary>
        private static readonly ConfigurationProperty propPrintBalance =
            new ConfigurationProperty("PrintBalance",
                typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool PrintBalance
        {
            get { return (bool)base[propPrintBalance]; }
            set { base[propPrintBalance] = value; }
        }

        private static readonly ConfigurationProperty propPrintAdPoint =
            new ConfigurationProperty("PrintAdPoint",
                typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool PrintAdPoint
        {
            get { return (bool)base[propPrintAdPoint]; }
            set { base[propPrintAdPoint] = value; }
        }

        private static readonly ConfigurationProperty propPrintChange =
            new ConfigurationProperty("PrintChange",
                typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool PrintChange
        {
            get { return (bool)base[propPrintChange]; }
            set { base[propPrintChange] = value; }
        }

        private static readonly ConfigurationProperty propPrintRemark =
            new ConfigurationProperty("PrintRemark",
                typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool PrintRemark
        {
            get { return (bool)base[propPrintRemark]; }
            set { base[propPrintRemark] = value; }
        }

        /// <summary>
        /// Static fields initialise in text order, so this collection must stay below all eleven
        /// ConfigurationProperty fields. An attribute left out of it is not part of the element.
        /// </summary>
        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() 
        {propEnabled,propPrinter,propPrintType,propGaugeWidth,propTitle,propFooter,propPages
        ,propPrintBalance,propPrintAdPoint,propPrintChange,propPrintRemark};
    }
}
