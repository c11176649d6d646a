/*
 * Untyped field data holds the name, presence, user-configured, lock and change flags; the generic
 * form adds the value, the maximum, a Maybe value and a user-configured value.
 */
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterFieldData
    {
        string ModelClassName { get; }
        bool HasValue { get; }
        bool UserConfigured { get; }

        void Unset();
        bool Locked { get; }
        bool HasChanged { get; }
    }

    public interface IConverterFieldData<T> : IConverterFieldData
    {
        T Value { get; set; }
        T MaxValue { get; }
        Maybe<T> MValue { get; }

        Maybe<T> UserConfiguredValue { get; set; }
    }
}
