/*
 * Parses JSON text into nested plain .NET values and wraps any node in a JsonValue, whose getters
 * go down one level at a time. Each getter returns null instead of throwing when the node has the
 * wrong shape or the key is absent, so a chain of calls must check each step before indexing
 * further.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace 快点翻译
{
    //解析交给框架自带的JavaScriptSerializer，这里只包装出Form1用到的读法
    public static class Json
    {
        public static JsonValue Parse(string text)
        {
            return new JsonValue(new JavaScriptSerializer().DeserializeObject(text));
        }
    }

    public class JsonValue
    {
        private readonly object value;

        public JsonValue(object value)
        {
            this.value = value;
        }

        //对象里没有这个键时返回null
        private object Get(string key)
        {
            object result;
            // The cast fails, and null comes back, when this node is an array, string or number
            // instead of an object.
            IDictionary<string, object> obj = value as IDictionary<string, object>;
            if (obj != null && obj.TryGetValue(key, out result))
            {
                return result;
            }
            return null;
        }

        private static List<JsonValue> ToList(object array)
        {
            // JavaScriptSerializer turns JSON arrays into object[], so any other shape, including
            // a missing key passed in as null, yields null rather than an empty list.
            object[] items = array as object[];
            if (items == null)
            {
                return null;
            }
            List<JsonValue> list = new List<JsonValue>();
            foreach (object item in items)
            {
                list.Add(new JsonValue(item));
            }
            return list;
        }

        public string AsObjectGetString(string key)
        {
            return Get(key) as string;
        }

        public List<JsonValue> AsObjectGetArray(string key)
        {
            return ToList(Get(key));
        }

        public Dictionary<string, JsonValue> AsObjectGetObject(string key)
        {
            IDictionary<string, object> obj = Get(key) as IDictionary<string, object>;
            if (obj == null)
            {
                return null;
            }
            // Each child is wrapped afresh on every call, and the returned dictionary is a new
            // one, so changing it leaves the parsed tree untouched.
            Dictionary<string, JsonValue> dictionary = new Dictionary<string, JsonValue>();
            foreach (KeyValuePair<string, object> pair in obj)
            {
                dictionary.Add(pair.Key, new JsonValue(pair.Value));
            }
            return dictionary;
        }

        public List<JsonValue> AsArray()
        {
            return ToList(value);
        }

        public string AsString()
        {
            return value as string;
        }
    }
}
