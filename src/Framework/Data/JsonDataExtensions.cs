/*
 * Converts LitJson data: GetType round-trips a node through JSON text into a typed object, and
 * asList copies an array node's elements into a list.
 */
using System.Collections.Generic;
using LitJson;

namespace Framework.Data
{
    public static class JsonDataExtensions
    {
        public static T GetType<T>(this JsonData data)
        {
            return JsonMapper.ToObject<T>(data.ToJson());
        }

        public static List<JsonData> asList(this JsonData data)
        {
            var list = new List<JsonData>();
            for (int i = 0; i < data.Count; i++)
                list.Add(data[i]);
            return list;
        }
    }
}
