using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ElteTo.Common
{
    /// <summary>
    /// Lookups in the JSON settings file (Newtonsoft.Json.Linq) for TELVIZORecipeHelper and Dao.
    /// The draw objects import it statically and call nothing here.
    /// </summary>
    public static class SerializeObject
    {
        /// <summary>
        /// The value stored under key. A missing key throws, so the caller's catch returns its
        /// default value.
        /// </summary>
        public static JToken FirstOrDefault(this JObject obj, string key)
        {
            JToken value;
            if (obj.TryGetValue(key, out value) == false)
                throw new KeyNotFoundException(key);
            return value;
        }

        /// <summary>
        /// The values stored under key at the top level of token; empty when there is none.
        /// </summary>
        public static IEnumerable<JToken> FindTokens(this JToken token, string key)
        {
            return token.Children<JProperty>().Where(p => p.Name == key).Select(p => p.Value);
        }

        /// <summary>
        /// The member key of a JSON object converted to T. A null token, a token that is no
        /// object (such as a stored text) or a missing member gives defaultValue.
        /// </summary>
        public static T GetValue<T>(this JToken token, string key, T defaultValue)
        {
            JToken value = (token as JObject)?[key];
            if (value == null || value.Type == JTokenType.Null)
                return defaultValue;
            return value.ToObject<T>();
        }
    }
}
