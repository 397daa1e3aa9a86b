/*
 * Setting name to value map that the dialogs fill from their controls and SetEnvBL writes to the
 * host. Keys keep their insertion order; a missing key reads as null, or as "" through GetStrParam.
 */
using System.Collections.Generic;
using System.Linq;

namespace iutility
{
    public class DataMap
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly List<string> keys = new List<string>();

        public object this[string key]
        {
            get
            {
                object value;
                return values.TryGetValue(key, out value) ? value : null;
            }
            set
            {
                if (!values.ContainsKey(key)) keys.Add(key);
                values[key] = value;
            }
        }

        public string[] Keys
        {
            get { return keys.ToArray(); }
        }

        public string GetStrParam(string key)
        {
            return System.Convert.ToString(this[key]) ?? string.Empty;
        }

        /// <summary>Copies every entry of other into this map; other's values win.</summary>
        public void Append(DataMap other)
        {
            foreach (var key in other.keys) this[key] = other.values[key];
        }
    }
}
