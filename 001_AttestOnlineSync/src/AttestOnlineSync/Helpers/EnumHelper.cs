/*
 * Reads display text for enum members from attributes and builds lists of member and text pairs.
 * GetDescription uses DescriptionAttribute and falls back to the member name.
 * GetCustomDescriptionAttribute does the same with EnumOldDescriptionAttribute. ToList and
 * ToKeyValuePair walk every value of an enum type through the first and second of these,
 * respectively.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using BELNOLIO.Adk;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Helpers
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            try
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                string description = value.ToString();
                // Looks up the field named by ToString. A combined flags value or an undefined
                // number has no such field, so the call chain fails and the catch below turns that
                // into an empty string.
                DescriptionAttribute[] attributes = (DescriptionAttribute[]) value.GetType().GetField(description)
                    .GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                {
                    description = attributes[0].Description;
                }

                return description;
            }
            catch
            {
                // Every failure, including the null check above, ends here, so this method never
                // throws.
                return string.Empty;
            }
        }

        public static string GetCustomDescriptionAttribute(Enum value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            string description = value.ToString();
            // Unlike GetDescription there is no catch here, so a value with no matching field
            // throws to the caller.
            EnumOldDescriptionAttribute[] attributes =
                (EnumOldDescriptionAttribute[]) value.GetType().GetField(description)
                    .GetCustomAttributes(typeof(EnumOldDescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                description = attributes[0].Description;
            }

            return description;
        }

        public static IList ToList(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            ArrayList list = new ArrayList();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                list.Add(new KeyValuePair<Enum, string>(value, GetDescription(value)));
            }

            return list;
        }

        public static KeyValuePair<int, string>[] ToKeyValuePair(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            List<KeyValuePair<int, string>> kvs = new List<KeyValuePair<int, string>>();
            Array enumValues = Enum.GetValues(type);

            foreach (Enum value in enumValues)
            {
                // The key is the value's hash code, which for an int-backed enum equals its
                // numeric value; for example, a member declared as 3 gives key 3.
                kvs.Add(new KeyValuePair<int, string>(value.GetHashCode(), GetCustomDescriptionAttribute(value)));
            }

            return kvs.ToArray();
        }
    }
}
