/*
 * Declares an exception type with only a parameterless constructor, so it carries no message or
 * inner exception of its own.
 */
using System;
using System.Runtime.CompilerServices;
using Calvalin.LC.Interfaces;
using Calvalin.Util;

namespace Calvalin.LC
{
    public class CoefficientOverflowException : System.ApplicationException
    {
        public CoefficientOverflowException()
        {
        }
    }
}
