/*
 * Converts objects to and from XML strings with XmlSerializer, using the given encoding both ways.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Octopus.Plugin.Contract
{
    /// <summary>
    /// Turns the plug-ins' settings into XML text, as they are stored, and back.
    /// </summary>
    public static class XmlHelper
    {
        public static string XmlSerialize(object obj, Encoding encoding)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding }))
                {
                    // The writer is disposed before the stream is read, so its buffered output is
                    // flushed.
                    new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                }
                // A byte order mark written by the encoding would decode as U+FEFF, so it is
                // trimmed off.
                return encoding.GetString(stream.ToArray()).TrimStart('\uFEFF');
            }
        }

        public static T XmlDeserialize<T>(string xml, Encoding encoding)
        {
            using (var stream = new MemoryStream(encoding.GetBytes(xml)))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
