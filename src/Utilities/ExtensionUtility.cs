using Newtonsoft.Json;
using System;

namespace DrariLix.Utilities
{
    public static class ExtensionUtility
    {
        /// <summary>
        /// Deep copy through a Json.NET round trip. Lists that a constructor creates are replaced,
        /// not appended to.
        /// </summary>
        public static T CloneJson<T>(this T source)
        {
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            var settings = new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace };
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source), settings);
        }

        /// <summary>
        /// Extension form of GlobalUtility.AddWorkdays: adds working days (Monday to Friday).
        /// </summary>
        public static DateTime AddWorkdays(this DateTime originalDate, int workDays)
        {
            return GlobalUtility.AddWorkdays(originalDate, workDays);
        }
    }
}
