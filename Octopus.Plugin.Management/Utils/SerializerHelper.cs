/*
 * Converts objects to and from XML with XmlSerializer, using byte arrays, strings and files. The
 * string overload of Deserializer encodes the text as UTF-8 and hands it to the byte-array
 * overload, and SerializerToString decodes the bytes that Serializer produces. Errors are
 * swallowed: readers return null or default(T), Serializer returns null, and Serialize returns
 * without signalling failure.
 */
namespace Octopus.Plugin.Management.Utils
{
    using System;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// This class provide you functionalities to convert the object to xml or xml to the object.
    /// </summary>
    public class SerializerHelper
    {
        /// <summary>
        /// A null array throws inside the try and is returned as null, like any parse error or type
        /// mismatch.
        /// </summary>
        public static object Deserializer(byte[] XML, Type objType)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    ms.Write(XML, 0, XML.Length);
                    ms.Position = 0;
                    XmlSerializer s = new XmlSerializer(objType);
                    using (XmlTextReader reader = new XmlTextReader(ms))
                    {
                        // With XmlResolver null, external DTDs and entities are not fetched, and
                        // Normalization false keeps attribute values as written.
                        reader.XmlResolver = null;
                        reader.Normalization = false;
                        return s.Deserialize(reader);
                    }

                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The serializer is built from the runtime type of input, so a derived instance is written
        /// under its own type.
        /// </summary>
        public static byte[] Serializer(object input)
        {
            if (input == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    XmlSerializer xs = new XmlSerializer(input.GetType());
                    xs.Serialize(ms, input);
                    return ms.ToArray();
                }
                catch
                {
                    return null;
                }
            }
        }

        public static object Deserializer(string XML, Type objType)
        {
            // Null or empty text returns null before any parsing.
            if (string.IsNullOrEmpty(XML))
                return null;
            return Deserializer(System.Text.UTF8Encoding.UTF8.GetBytes(XML),objType);
        }

        /// <summary>
        /// Reads from the path or URL given in file; a missing file or bad XML returns default(T),
        /// which is null for class types.
        /// </summary>
        public static T Deserialze<T>(string file)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                try
                {
                    XmlSerializer s = new XmlSerializer(typeof (T));
                    using (XmlTextReader reader = new XmlTextReader(@file))
                    {
                        reader.XmlResolver = null;
                        reader.Normalization = false;
                        return (T)s.Deserialize(reader);
                    }

                }
                catch (Exception)
                {
                    return default(T);
                }
            }
        }

        /// <summary>
        /// The file at path is created or overwritten as UTF-8; a null input leaves any existing
        /// file untouched.
        /// </summary>
        public static void Serialize(string path, object input)
        {
            if (input == null)
                return;            
            try
            {
                using (XmlTextWriter writer = new XmlTextWriter(path, System.Text.Encoding.UTF8))
                {
                    System.Xml.Serialization.XmlSerializer xmlser = new System.Xml.Serialization.XmlSerializer(input.GetType());
                    xmlser.Serialize(writer, input);
                    writer.Flush();
                }
            }
            catch
            {
            }
        }

        public static string SerializerToString(object input)
        {
            // Null when Serializer gives null, like the other helpers on an error.
            byte[] bytes = Serializer(input);
            return bytes == null ? null : System.Text.UTF8Encoding.UTF8.GetString(bytes);
        }
    }
}
