using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;

namespace DrariLix.Utilities
{
    public static class ExtensionUtility
    {
        /// <summary>
        /// Deep copy through a Json.NET round trip. Every public property is copied, also on the
        /// [DataContract] models whose contract carries only a few members. Lists that a
        /// constructor creates are replaced, not appended to.
        /// </summary>
        public static T CloneJson<T>(this T source)
        {
            if (ReferenceEquals(source, null))
            {
                return default(T);
            }

            var settings = new JsonSerializerSettings
            {
                ObjectCreationHandling = ObjectCreationHandling.Replace,
                ContractResolver = AllPublicMembersResolver.Instance
            };
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source, settings), settings);
        }

        /// <summary>
        /// Serializes every public member, ignoring the opt-in of [DataContract].
        /// </summary>
        private class AllPublicMembersResolver : DefaultContractResolver
        {
            public static readonly AllPublicMembersResolver Instance = new AllPublicMembersResolver();

            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                return base.CreateProperties(type, memberSerialization == MemberSerialization.OptIn ? MemberSerialization.OptOut : memberSerialization);
            }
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
