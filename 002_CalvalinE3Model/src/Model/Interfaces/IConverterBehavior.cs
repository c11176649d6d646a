/*
 * Reads and writes parameter values by type, keeping the user-configured value apart from the
 * effective value; field getters report value, presence and user configuration separately.
 */
using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IConverterBehavior
    {
        Maybe<T> GetUserConfiguredValueFromParameter<T>(IParameter<T> parameter);
        void SetUserConfiguredValueFromParameter<T>(IParameter<T> parameter, Maybe<T> value);

        void SetValueToParameter<T>(IParameter<T> parameter, T value);
        Maybe<T> GetValueFromParameter<T>(IParameter<T> parameter);

        Maybe<T> GetValueFromField<T>(IField<T> field);

        bool GetHasValueFromField(IField field);

        bool GetUserConfiguredFromField(IField field);

        void SetEnumValue(IParameter parameter, string name);
    }

    /// <summary>
    /// Builds a behavior for a parameter, and exposes raw bitfield bytes and whether setting is
    /// allowed.
    /// </summary>
    public interface IConverterBehaviorConstructor
    {
        bool AllowSet { get; }
        Maybe<byte[]> GetValue(IBitFieldBase bitfield);
        Maybe<byte[]> GetUserConfiguredValue(IBitFieldBase bitField);
        IConverterBehavior Construct<T>(IParameter p);
    }
}
