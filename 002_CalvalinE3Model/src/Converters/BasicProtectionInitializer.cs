/*
 * Declares an internal class whose only member is a parameterless constructor that does nothing.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
    internal class BasicProtectionInitializer
    {
        public BasicProtectionInitializer()
        {
        }
    }
}
