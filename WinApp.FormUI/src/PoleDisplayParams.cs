/*
 * Binds three configuration attributes: an Enabled switch that defaults to false, a port name that
 * defaults to COM1, and an int read from the attribute named Buad.
 */
using System.Configuration;

namespace WinApp.FormUI
{
    public class PoleDisplayParams : ConfigurationElement
    {
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        private static readonly ConfigurationProperty propEnabled =
                new ConfigurationProperty("Enabled",
                    typeof(bool), false, ConfigurationPropertyOptions.None);
        public bool Enabled
        {
            get { return (bool)base[propEnabled]; }
            set { base[propEnabled] = value; }
        }

        private static readonly ConfigurationProperty propPort =
                new ConfigurationProperty("Port",
                    typeof(string), "COM1", ConfigurationPropertyOptions.None);
        public string Port
        {
            get { return (string)base[propPort]; }
            set { base[propPort] = value; }
        }

        /// <summary>
        /// The attribute key and the property are both spelled Buad, so config files must use that
        /// spelling.
        /// </summary>
        private static readonly ConfigurationProperty propBuad =
                new ConfigurationProperty("Buad",
                    typeof(int), "2400", ConfigurationPropertyOptions.None);
        public int Buad
        {
            get { return (int)base[propBuad]; }
            set { base[propBuad] = value; }
        }

        /// <summary>
        /// Declared last so that all three properties are already set when the static collection is
        /// built.
        /// </summary>
        private static readonly ConfigurationPropertyCollection properties = new ConfigurationPropertyCollection() { propEnabled,propPort,propBuad };
    }
}
