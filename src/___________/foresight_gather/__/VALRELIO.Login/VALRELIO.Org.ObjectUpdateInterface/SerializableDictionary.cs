/*
 * Extends Dictionary with IXmlSerializable so XmlSerializer can write it as item/key/value
 * elements and read it back. It also adds static helpers that turn an object into an XML string
 * and back. Each key and value is written by its own XmlSerializer inside key and value wrappers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Xml;
using System.Runtime.Serialization;
using System.Collections;
using System.Xml.Schema;

namespace VALRELIO.Org.ObjectUpdateInterface
{
    [Serializable()]
    [XmlRoot("Dictionary")]
    public class SerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {

        public SerializableDictionary() : base() { }
        public SerializableDictionary(IDictionary<TKey, TValue> dictionary) : base(dictionary) { }
        public SerializableDictionary(IEqualityComparer<TKey> comparer) : base(comparer) { }
        public SerializableDictionary(int capacity) : base(capacity) { }
        public SerializableDictionary(int capacity, IEqualityComparer<TKey> comparer) : base(capacity, comparer) { }
        protected SerializableDictionary(SerializationInfo info, StreamingContext context) : base(info, context) { }

        #region IXmlSerializable Members
        /// <summary>
        /// Returning null is the expected IXmlSerializable behavior.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }
        /// <summary>
        /// Must consume the dictionary's own element. An empty one such as &lt;Dictionary/&gt; is
        /// passed by a single Read and adds nothing; otherwise items are read until the end tag,
        /// which the final ReadEndElement consumes.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            bool wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            // MoveToContent skips whitespace after each item, so this EndElement test sees the
            // next real node.
            while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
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
                // Add throws on a repeated key, so duplicate keys in the XML make the whole read
                // fail.
                this.Add(key, value);
            }
            reader.ReadEndElement();
        }
        /// <summary>
        /// Writes only the items, since the framework writes the wrapper element. A string entry a
        /// to b becomes
        /// &lt;item&gt;&lt;key&gt;&lt;string&gt;a&lt;/string&gt;&lt;/key&gt;&lt;value&gt;&lt;string&gt;b&lt;/string&gt;&lt;/value&gt;&lt;/item&gt;.
        /// </summary>
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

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
        #endregion

        /// <summary>
        /// 对象序列化为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string DictionarySerializer(object obj, Type type)
        {
            // StringWriter reports UTF-16, so the XML declaration says utf-16; obj must be
            // assignable to type or Serialize throws.
            using (StringWriter writer = new StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }
        /// <summary>
        /// 把字符串反序列化为对象
        /// </summary>
        /// <param name="type"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static object DictionaryDeserialize(Type type, string str)
        {
            // DTDs are ignored and no resolver is set, so parsing fetches no external resource;
            // callers cast the result to type.
            using (StringReader reader = new StringReader(str))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(reader, settings))
                {
                    XmlSerializer serializer = new XmlSerializer(type);
                    return serializer.Deserialize(xmlReader);
                }
            }
        }
    }
}
