/*
 * Maps a pair of source and destination types to a converting type, keyed by both type names; Find
 * returns null for a pair that was never registered.
 */
using System;
using System.Collections.Generic;

namespace App.TypePairs
{
    internal sealed class TypePairRegistry
    {
        private readonly Dictionary<string, Type> entries = new Dictionary<string, Type>();

        public TypePairRegistry()
        {
        }

        private static string BuildKey(Type sourceType, Type destinationType)
        {
            // Only the simple Name goes into the key, so types with the same name from different
            // namespaces share one key.
            return sourceType.Name + StringTable.GetString(-676552354) + destinationType.Name;
        }

        public Type Find(Type sourceType, Type destinationType)
        {
            string key = BuildKey(sourceType, destinationType);
            if (entries.ContainsKey(key))
            {
                return entries[key];
            }
            return null;
        }

        public void Register(Type sourceType, Type destinationType, Type convertingType)
        {
            string key = BuildKey(sourceType, destinationType);
            if (entries.ContainsKey(key))
            {
                // Registering the same pair again overwrites the earlier converting type, so the
                // last registration wins.
                entries[key] = convertingType;
                return;
            }
            entries.Add(key, convertingType);
        }
    }
}
