// Stand-in for the Guodao library: JSON to and from objects.
using System;
using Newtonsoft.Json;

namespace Guodao.IO
{
    public static class Stream
    {
        /// <summary>The object, or null when json is empty or does not fit the type.</summary>
        public static object ToObject(string json, Type type)
        {
            if (string.IsNullOrWhiteSpace(json))
                return null;
            try
            {
                return JsonConvert.DeserializeObject(json, type);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string ToJson(object o)
        {
            return JsonConvert.SerializeObject(o);
        }
    }
}
