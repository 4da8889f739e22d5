/*
 * Holds one process-wide dictionary of environment facts, created on first use. Add inserts a new
 * key or overwrites an existing one, so a repeated key keeps its last value.
 */
using System.Collections.Generic;

namespace AttestOnlineSync.Helpers
{
    public class EnvInfo
    {
        /// <summary>
        /// Created on first read of Items and shared by all callers.
        /// </summary>
        private static Dictionary<string, string> info;
        public static Dictionary<string, string> Items
        {
            get
            {
                if (info == null)
                {
                    info = new Dictionary<string, string>();
                }
                return info;
            }
        }


        public static void Add(string key, string value)
        {
            var items = Items;
            if (items.ContainsKey(key))
            {
                items[key] = value;
            }
            else
            {
                items.Add(key, value);
            }
        }
    }
}
