/*
 * A Dictionary that XmlSerializer can read and write through IXmlSerializable. Each entry becomes
 * an item element holding a key element and a value element, and each of those contains the
 * content produced by an XmlSerializer built for TKey or TValue. WriteXml writes only the items
 * inside the element the caller has opened. ReadXml reads that wrapper element itself, including
 * its end tag.
 */
using System.Xml;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Xml.Schema;

namespace SyveTra.GigabitSystem.UI
{
    public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {
        /// <summary>
        /// GetSchema has no schema to describe, so it returns null.
        /// </summary>
        public XmlSchema GetSchema() { return null; }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty element or an end of input leaves the dictionary unchanged; in the empty
            // case the reader is advanced past the element.
            bool wasEmpty = reader.IsEmptyElement;
            if (!reader.Read() || wasEmpty)
            {
                return;
            }

            // Relies on MoveToContent after each item to skip whitespace, so the loop stops at the
            // wrapper's end tag.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                // ReadStartElement throws an XmlException if the next element is not named item,
                // key or value as expected.
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadEndElement();

                reader.MoveToContent();

                // Add throws on a repeated key, so input with the same key twice fails partway
                // through reading.
                this.Add(key, value);
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Entries follow the Dictionary's enumeration order; for an int key 1 with string
            // value "a", one item holds key containing an int element with 1 and value containing
            // a string element with a.
            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
    }
}
