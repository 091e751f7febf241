/*
 * Holds shared static state for fingerprint lookups: a lock object, a map from string to an
 * availability flag, a map of string pairs and a cache of string values. The static constructor
 * creates all three dictionaries and fills the pair map with six entries from StringTable before
 * any member of the type is first used.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Integrador.Support
{
    internal static class FingerprintCaches
    {
        static FingerprintCaches()
        {
            lockObject = new object();
            availabilityCache = new Dictionary<string, bool>();
            propertyMap = new Dictionary<string, string>();
            valueCache = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated key, so two equal looked-up keys would make the
            // type's initialization fail.
            propertyMap.Add(StringTable.Get(264534), StringTable.Get(264549));
            propertyMap.Add(StringTable.Get(264610), StringTable.Get(264639));
            propertyMap.Add(StringTable.Get(264714), StringTable.Get(264745));
            propertyMap.Add(StringTable.Get(264822), StringTable.Get(264841));
            propertyMap.Add(StringTable.Get(264906), StringTable.Get(264941));
            propertyMap.Add(StringTable.Get(265022), StringTable.Get(265059));
        }

        private static object lockObject;
        private static Dictionary<string, bool> availabilityCache;
        private static Dictionary<string, string> propertyMap;
        private static Dictionary<string, string> valueCache;
        private static int cacheCount;
    }
}
