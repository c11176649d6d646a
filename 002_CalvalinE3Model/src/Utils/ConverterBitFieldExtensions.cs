/*
 * Tests whether a converter bitfield's enum value matches a given string.
 */
using Calvalin.E3.Model.Model.Interfaces;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Utils
{
    public static class ConverterBitFieldExtensions
    {
        public static bool Is(this IConverterBitFieldData bf, string enumValue)
        {
            // Returns false when GetEnumValue yields nothing; the match is exact and
            // case-sensitive.
            return bf.GetEnumValue().Any(enumValue.Equals);
        }        
    }
}
