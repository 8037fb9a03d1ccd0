/*
 * Exposes one configuration attribute, UseICCard, as an ICCard.ICCardType value that defaults to
 * NONE when the attribute is absent.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class ICCardParams : ConfigurationElement
    {
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        private static readonly ConfigurationProperty propUseICCard =
                new ConfigurationProperty("UseICCard",
                    typeof(ICCard.ICCardType), ICCard.ICCardType.NONE, ConfigurationPropertyOptions.None);
        public ICCard.ICCardType Sys_UseICCard
        {
            get { return (ICCard.ICCardType)base[propUseICCard]; }
            set { base[propUseICCard] = value; }
        }

        /// <summary>
        /// Static fields initialise in text order, so propUseICCard must be declared above this
        /// line to be set when the collection is built.
        /// </summary>
        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() {propUseICCard };
    }
}
