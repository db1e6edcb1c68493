/*
 * Wraps Newtonsoft.Json's JsonConvert behind ISerialization to convert objects and XML nodes, with
 * one shared instance created on first use.
 */
namespace Octopus.Common
{
    using Newtonsoft.Json;
    using System.Xml;
    public class JsonSerialization : ISerialization
    {
        internal static JsonSerialization instance;

        public static JsonSerialization Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new JsonSerialization();
                }
                return instance;
            }
        }

        public string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public string SerializeObjectIgnoreLoop(object value)
        {
            JsonSerializerSettings setting = new JsonSerializerSettings();
            // Ignore skips a property that refers back to an object already being written, where
            // the default settings would throw.
            setting.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
            return JsonConvert.SerializeObject(value, setting);
        }

        public string SerializeXmlNode(XmlNode node)
        {
            return JsonConvert.SerializeXmlNode(node);
        }

        public object DeserializeObject(string value)
        {
            // Without a target type, JSON objects and arrays come back as JObject and JArray, and
            // plain values as primitive types.
            return JsonConvert.DeserializeObject(value);
        }

        public T DeserializeObject<T>(string value)
        {
            return JsonConvert.DeserializeObject<T>(value);
        }

        public XmlNode DeserializeXmlNode(string value)
        {
            return JsonConvert.DeserializeXmlNode(value);
        }
    }
}
