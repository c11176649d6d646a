/*
 * Two wrappers expose model fields to converter code: a typed one that reads values through a
 * behavior and can look up a maximum from the parameter class, and an untyped one that reports
 * only state such as presence, locking and change. In both, each write is applied only when the
 * behavior constructor allows it and is otherwise ignored without error. Each builds its behavior
 * once in its constructor with a null argument, typed to the field's value type or to object.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model
{
    public class ConverterFieldData<T> : IConverterFieldData<T>
    {
        private readonly IField<T> _field;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;
        private readonly IConverterBehavior _behaviour;
        public ConverterFieldData(IField<T> field, IConverterBehaviorConstructor behaviorConstructor)
        {
            _field = field;
            _behaviorConstructor = behaviorConstructor;
            _behaviour = _behaviorConstructor.Construct<T>(null);
        }

        public bool HasValue
        {
            get { return _behaviour.GetValueFromField(_field).HasValue; }
        }

        public bool UserConfigured
        {
            get { return _behaviour.GetUserConfiguredFromField(_field); }
        }

        public bool Locked
        {
            get { return _field.Locked; }
        }

        public string ModelClassName { get { return _field.ModelClassName; } }
        public bool HasChanged
        {
            get { return _field.HasChanged(); }
        }
        public T Value
        {
            get
            {
                var maybeValue = _behaviour.GetValueFromField(_field);
                // A missing value collapses to default(T): for an int field both an unset value
                // and a stored 0 read as 0, so use MValue or HasValue to tell them apart.
                return maybeValue.FromMaybe(default(T));
            }
            set { if (_behaviorConstructor.AllowSet) { _field.Value = value; } }
        }
        public Maybe<T> MValue
        {
            get
            {
                return _behaviour.GetValueFromField(_field);
            }
        }
        public Maybe<T> UserConfiguredValue
        {
            get
            {
                // Unlike Value, this read bypasses the behavior and returns the field's own stored
                // user value.
                return _field.UserConfiguredValue;
            }
            set { if (_behaviorConstructor.AllowSet) { _field.UserConfiguredValue = value; } }
        }

        public void Unset()
        {
            if (_behaviorConstructor.AllowSet)
            {
                _field.Unset();
            }
        }

        public T MaxValue
        {
            get
            {
                // A maximum exists only when the field is also an IParameter<T> whose model class
                // supplies one; any other field yields default(T).
                return _field.ToMaybe().OfType<IParameter<T>>()
                    .Bind(p => p.ModelClass.GetMaxValue<T>()).FromMaybe(default(T));
            }
        }
    }

    public class ConverterFieldData : IConverterFieldData
    {
        private readonly IField _field;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;
        private readonly IConverterBehavior _behaviour;
        public ConverterFieldData(IField field, IConverterBehaviorConstructor behaviorConstructor)
        {
            _field = field;
            _behaviorConstructor = behaviorConstructor;
            _behaviour = _behaviorConstructor.Construct<object>(null);
        }

        public bool HasValue
        {
            // Presence is asked of the behavior directly instead of coming from a typed Maybe as
            // in the generic wrapper.
            get { return _behaviour.GetHasValueFromField(_field); }
        }

        public bool UserConfigured
        {
            get { return _behaviour.GetUserConfiguredFromField(_field); }
        }

        public bool Locked
        {
            get { return _field.Locked; }
        }
        public string ModelClassName { get { return _field.ModelClassName; } }

        public bool HasChanged
        {
            get { return _field.HasChanged(); }
        }

        public void Unset()
        {
            if (_behaviorConstructor.AllowSet)
            {
                _field.Unset();
            }
        }
    }
}
