using Newtonsoft.Json;

namespace Octopus.API.SDK
{
    /// <summary>
    /// The JSON reader and writer of the API calls.
    /// </summary>
    internal class Json2
    {
        public static readonly Json2 Instance = new Json2();

        public delegate object GenericGetter(object obj);

        public T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
