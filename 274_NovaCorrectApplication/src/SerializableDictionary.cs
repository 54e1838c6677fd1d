/*
 * A Dictionary that XmlSerializer can read and write. Each entry becomes an item element holding a
 * key element and a value element, and each part is serialized with its own XmlSerializer for TKey
 * or TValue. ReadXml and WriteXml must keep exactly this layout to round-trip. The surrounding
 * element is opened and closed by whoever calls them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace Nova.Correct.Application
{
    /// <summary>
    /// 可序列化的Ditionary类
    /// </summary>
    /// <typeparam name="TKey">入参键值</typeparam>
    /// <typeparam name="TValue">返回键值</typeparam>
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        /// <summary>
        /// 不是有效的Xml反序列化方法
        /// </summary>
        /// <returns></returns>
        public XmlSchema GetSchema()
        {
            // Returning null means no schema is offered; serialization relies only on ReadXml and
            // WriteXml.
            return (null);
        }

        /// <summary>
        /// 将XML序列化成 Dictionary
        /// </summary>
        /// <param name="reader">XML阅读器</param>
        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // An empty wrapper element such as <x/> has no children. It is consumed so the reader
            // moves past it, and the dictionary is left unchanged.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }
            // Moves from the wrapper's start tag into its first child.
            if (!reader.Read())
                return;

            // Reads items until the wrapper's end tag is reached. Any child not named item, or not
            // holding key then value, makes ReadStartElement throw.
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement("item");

                reader.ReadStartElement("key");
                TKey key = (TKey)keySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement("value");
                TValue value = (TValue)valueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadEndElement();
                reader.MoveToContent();

                // Add throws on a duplicate key, so XML that repeats a key, or holds a key already
                // in this dictionary, fails. Entries present before reading are kept.
                this.Add(key, value);
            }
            // Consumes the wrapper's end tag so the caller's reader continues after this element.
            reader.ReadEndElement();
        }
        /// <summary>
        /// Dictionary转为序列化的XML文件
        /// </summary>
        /// <param name="writer">XML输出流</param>
        public void WriteXml(XmlWriter writer)
        {

            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Writes no wrapper element of its own, only one item per entry.
            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();

                writer.WriteStartElement("value");
                valueSerializer.Serialize(writer, this[key]);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }

        }
    }
}
