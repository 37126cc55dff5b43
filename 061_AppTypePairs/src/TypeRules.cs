using System;

namespace App.TypePairs
{
    // Which types may take part in a registered pair: only concrete, closed types that values can
    // have (no open generics, generic parameters, pointers or by-ref types).
    internal static class TypeRules
    {
        public static bool IsSupported(Type type)
        {
            return !type.ContainsGenericParameters && !type.IsPointer && !type.IsByRef;
        }
    }
}
