/*
 * Lets XmlSerializer handle a regular cabinet property through IXmlSerializable, with Config as
 * the root element.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// Xml serialization wrapper of a regular cabinet property.
    /// </summary>
    [Serializable]
    [XmlRoot("Config")]
    public class RegularCabinetPropertyPack : RegularCabinetProperty, IXmlSerializable
    {
        public RegularCabinetPropertyPack(RegularCabinetProperty cabinet)
        {
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create the object when
        /// deserializing.
        /// </summary>
        public RegularCabinetPropertyPack()
        {
        }

        public XmlSchema GetSchema()
        {
            // IXmlSerializable implementations return null here, and XmlSerializer does not use
            // this schema.
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
        }

        public void WriteXml(XmlWriter writer)
        {
        }
    }
}
