/*
 * Base for settings classes that store their ConfigurationElement properties as DES-encrypted XML
 * in config.ini. A subclass passes its section name, which serves as both the ini key under
 * [config] and the XML root element name. The subclass calls Load to read and Write to save. Load
 * either resets to defaults or deserializes the stored XML, and Write rebuilds that XML from the
 * current property values through WriteElement.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Text;
using System.Xml;
using Fx.Common;
using Fx.Common.Security;

namespace WinApp
{
    /// <summary>
    /// 配置节基类：配置以XML经DES加密后存于 config.ini 的 [config] 节，键为节名
    /// </summary>
    public abstract class IMConfig : ConfigurationElement
    {
        private readonly string sectionName;

        protected IMConfig(string sectionName)
        {
            this.sectionName = sectionName;
        }

        /// <summary>
        /// 读取配置，没有时回到默认值，读取失败时保持原值
        /// </summary>
        protected void Load()
        {
            try
            {
                string xml = DESEncrypt.Decrypt(new IniFile().ReadLongValue("config", sectionName));
                if (xml == "")
                {
                    // An empty stored value resets to a fresh instance of the runtime type.
                    // Passing true allows that type's parameterless constructor to be non-public.
                    Reset((ConfigurationElement)Activator.CreateInstance(GetType(), true));
                    return;
                }
                using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
                {
                    reader.MoveToContent();
                    DeserializeElement(reader, false);
                }
            }
            catch (Exception ex)
            {
                // On any failure the error is logged and nothing is rethrown to the caller.
                ErrorLog.Add(sectionName + "读取失败", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        protected void Write()
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                // The section name becomes the root element, which is the element Load reaches
                // with MoveToContent.
                WriteElement(writer, sectionName, this);
            }
            new IniFile().WriteValue("config", sectionName, DESEncrypt.Encrypt(xml.ToString()));
        }

        /// <summary>
        /// 值写为属性，子配置写为子元素
        /// </summary>
        private static void WriteElement(XmlWriter writer, string name, ConfigurationElement element)
        {
            writer.WriteStartElement(name);
            // Attributes are written first because an XmlWriter cannot add attributes to an
            // element once a child element has been written.
            foreach (PropertyInformation property in element.ElementInformation.Properties)
            {
                // Null values are left out of the XML.
                if (property.Value != null && !(property.Value is ConfigurationElement))
                {
                    TypeConverter converter = property.Converter ?? TypeDescriptor.GetConverter(property.Type);
                    writer.WriteAttributeString(property.Name, converter.ConvertToInvariantString(property.Value));
                }
            }
            foreach (PropertyInformation property in element.ElementInformation.Properties)
            {
                if (property.Value is ConfigurationElement)
                {
                    // Nested settings become child elements named after their property. Each is
                    // written with the same attributes-then-children order.
                    WriteElement(writer, property.Name, (ConfigurationElement)property.Value);
                }
            }
            writer.WriteEndElement();
        }

        protected override bool OnDeserializeUnrecognizedAttribute(string name, string value)
        {
            // Returning true ignores any attribute with no matching property instead of letting
            // deserialization throw.
            return true;
        }
    }

    /// <summary>
    /// 消息框，同 WinApp.Forms.CustomMessageBox
    /// </summary>
    public class CustomMessageBox : WinApp.Forms.CustomMessageBox
    {
    }
}
