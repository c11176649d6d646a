/*
 * Adds Pop to HashSet, removing and returning whichever element enumeration yields first; an empty
 * set throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.Util
{
    public static class HashSetExtensions
    {
        public static T Pop<T>(this HashSet<T> hashSet)
        {
            if (hashSet.IsEmpty()) throw new InvalidOperationException("HashSet is empty");
            var x = hashSet.First();
            hashSet.Remove(x);
            return x;
        }
    }
}
