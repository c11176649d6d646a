/*
 * Parameterless ApplicationException subclass; it carries no message, inner exception or extra
 * data.
 */
using System;

namespace Calvalin.LC
{
    public class OptimisationFailedException : ApplicationException
    {
        public OptimisationFailedException()
        {
        }
    }
}
