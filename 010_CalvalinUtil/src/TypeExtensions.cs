/*
 * Checks whether a type is assignable to interface T; a non-interface T throws ArgumentException.
 */
using System;
using System.Diagnostics;

namespace Calvalin.Util
{
    public static class TypeExtensions
    {
        [DebuggerNonUserCode]
        public static bool Implements<T>(this Type type) where T : class
        {
            if (typeof(T) == null || !typeof(T).IsInterface)
                throw new ArgumentException();

            return typeof(T).IsAssignableFrom(type);
        }
    }
}
