using System;
using System.CodeDom;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Event;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Model {
  /// <summary>
  /// Value resolves as user-configured, then overriding default, then base default, then
  /// default(T).
  /// </summary>
  internal class LoadParameter<T> : ModelClassifier<ILoadParameterClass>, ILoadParameter<T> {
    private bool _readOnly;
    private Maybe<T> _baseDefaultValue;
    private Maybe<T> _userConfiguredValue;
    private Maybe<T> _overridingDefaultValue;
    private ValidationError _baseValidationError;

    internal LoadParameter(ILoadParameterClass modelClass, IModel root) : base(root, modelClass) {
      ReadOnly = ModelClass.DefaultReadOnly;
      _baseDefaultValue = ModelClass.GetDefaultValue<T>();
      // Refresh is deferred to a transaction finaliser so the new class defaults apply once, after
      // the class change completes.
      ModelClassChanged += (evt) => {
        ((IModelRoot<IModelClass>)Root).AddTransactionFinaliser(Priority, () => {
          BaseDefaultValue = ModelClass.GetDefaultValue<T>();
          ReadOnly = ModelClass.DefaultReadOnly;
        });
      };
    }

    /// <summary>
    /// Object parameters finalise at a separate priority from plain parameters.
    /// </summary>
    private Priority Priority => ModelClass.ParameterType == ParameterType.Object
                                  ? Priority.ParameterObject
                                  : Priority.Parameter;

    public bool ReadOnly {
      get => _readOnly;
      set {
        bool old = _readOnly;
        _readOnly = value;
        OnPropertyChanged(nameof(ReadOnly), old, value);
      }
    }

    public string ModelClassName => ModelClass.Name;

    /// <summary>
    /// Gets default value value of the parameter. If no user configured value exists, this value is used as value.
    /// <para>
    /// If an overriding default value is set, it will be used instead of the default value.
    /// </para>
    /// </summary>
    public Maybe<T> DefaultValue => _overridingDefaultValue.Coalesce(_baseDefaultValue);

    /// <summary>
    /// Gets or sets the base default value of the parameter. This is the default value coming 
    /// from the ILoadParameterClass.
    /// </summary>
    public Maybe<T> BaseDefaultValue {
      get => _baseDefaultValue;
      private set {
        // Equal values return early so no change events fire.
        if (PropertyValueEquals(value, _baseDefaultValue)) return;
        using (var db = GetDebugBlock()) {
          db.Assign("D", value);
          Maybe<T> old = _baseDefaultValue;
          _baseDefaultValue = value;
          // Derived properties are notified too, since a base default change can alter Value even
          // when an override hides it.
          OnPropertyChanged(nameof(Value), Value);
          OnPropertyChanged(nameof(HasValue), HasValue);
          OnPropertyChanged(nameof(MValue), MValue);
          OnPropertyChanged(nameof(BaseDefaultValue), old, _baseDefaultValue,
                            typeof(LoadParameter<T>));
          OnPropertyChanged(nameof(DefaultValue), DefaultValue);
          OnPropertyChanged(nameof(HasDefaultValue), HasDefaultValue);
        }
      }
    }

    /// <summary>
    /// Gets true if a default value exists. This default value takes the overridin default value into account.
    /// </summary>
    public bool HasDefaultValue => DefaultValue.HasValue;

    /// <summary>
    /// Gets true if a value exists (either user configured or default value). 
    /// </summary>
    public bool HasValue => UserConfigured || HasDefaultValue;

    /// <summary>
    /// Gets true if the value is user configured.
    /// </summary>
    public bool UserConfigured => _userConfiguredValue.HasValue;

    /// <summary>
    /// If set to None removes any user configured value.
    /// </summary>
    public Maybe<T> UserConfiguredValue {
      get => _userConfiguredValue;
      set => SetUserConfiguredValue(value);
    }

    private void SetUserConfiguredValue(Maybe<T> value) {
      // Setting the same value is a no-op and raises no events.
      if (PropertyValueEquals(value, _userConfiguredValue)) return;
      using (var db = GetDebugBlock()) {
        db.Assign("U", value);
        Maybe<T> old = _userConfiguredValue;
        _userConfiguredValue = value;
        OnPropertyChanged(nameof(Value), Value);
        OnPropertyChanged(nameof(HasValue), HasValue);
        OnPropertyChanged(nameof(MValue), MValue);
        OnPropertyChanged(nameof(UserConfigured), UserConfigured);
        OnPropertyChanged(nameof(UserConfiguredValue), old, value, typeof(LoadParameter<T>));
      }
    }

    public T Value {
      // With no user value and no default, returns default(T), e.g. 0 for double.
      get => UserConfiguredValue.Coalesce(DefaultValue).FromMaybe(default(T));
      // Any assignment, including default(T), counts as user-configured.
      set => UserConfiguredValue = new Maybe<T>(value);
    }

    /// <summary>
    /// Returns user configured value, otherwise default value.
    /// </summary>
    public Maybe<T> MValue => UserConfiguredValue.Coalesce(DefaultValue);

    public void Unset() {
      UserConfiguredValue = new Maybe<T>();
    }

    public void SetReadOnly(bool readOnly = true) {
      ReadOnly = readOnly;
    }

    public bool IsEnumValue(string name) {
      // True only if an enum with this name holds the current resolved value.
      return ModelClass.ParameterEnums.Any(e => name.Equals(e.Name) &&
                                                e.Value.Equals(Value));
    }

    public bool IsEnumValue(params string[] names) {
      return ModelClass.ParameterEnums.Any(e => names.Contains(e.Name) &&
                                                e.Value.Equals(Value));
    }

    public void SetEnumValue(string name) {
      // Throws when no enum has the given name.
      var e = ModelClass.ParameterEnums.First(e2 => name.Equals(e2.Name));
      Value = (T)e.Value;
    }

    public Maybe<T> GetEnumValue(string name) {
      var pe = ModelClass.ParameterEnums.MaybeFirst(e => name.Equals(e.Name));
      return pe.Map(e => (T)e.Value);
    }

    public Maybe<IParameterEnum> GetEnum() {
      // Matches the resolved value against enum values; None when nothing matches or no value
      // exists.
      return _userConfiguredValue.Coalesce(DefaultValue).Bind(val =>
          ModelClass.ParameterEnums.MaybeFirst(e => e.Value.Equals(val)));
    }

    public void UnsetOverridingDefaultValue() {
      OverridingDefaultValue = new Maybe<T>();
    }

    /// <summary>
    /// Gets or set the overriding default value of the parameter. Either set to None to remove the 
    /// overriding default value, or set to an overriding default value.
    /// </summary>
    public Maybe<T> OverridingDefaultValue {
      get => _overridingDefaultValue;
      set {
        if (PropertyValueEquals(value, _overridingDefaultValue)) return;
        using (var db = GetDebugBlock()) {
          db.Assign("OD", value);
          Maybe<T> old = _overridingDefaultValue;
          _overridingDefaultValue = value;
          OnPropertyChanged(nameof(OverridingDefaultValue), old, OverridingDefaultValue);
          OnPropertyChanged(nameof(DefaultValue), DefaultValue);
          OnPropertyChanged(nameof(HasValue), HasValue);
          OnPropertyChanged(nameof(Value), Value);
          OnPropertyChanged(nameof(MValue), MValue);
        }
      }
    }

    public void SetDefaultValue(T value) {
      OverridingDefaultValue = new Maybe<T>(value);
    }

    public void ResetToDefaultValue() {
      // Falls back to the class default, not the cached base default; the result is stored as a
      // user value, so UserConfigured becomes true.
      Maybe<T> v = _overridingDefaultValue.Coalesce(() => ModelClass.GetDefaultValue<T>());
      Value = v.FromMaybe(default(T));
    }

    public void SetDefaultReadOnly() {
      ReadOnly = ModelClass.DefaultReadOnly;
    }

    public void TryCopyValuesFrom(ILoadParameter other) {
      // Parameters of another T are ignored.
      var oldPar = other as ILoadParameter<T>;
      if (oldPar == null) return;
      if (oldPar.HasOverridingDefaultValue)
        OverridingDefaultValue = oldPar.DefaultValue;
      if (oldPar.UserConfigured)
        UserConfiguredValue = oldPar.UserConfiguredValue;
    }

    public string TextualValue => Value?.ToString();
    public bool HasOverridingDefaultValue => OverridingDefaultValue.HasValue;
    /// <summary>
    /// Reads Value without a HasValue check.
    /// </summary>
    public string TextualOverridingDefaultValue => OverridingDefaultValue.Value.ToString();

    /// <summary>
    /// Gets or sets the (base) validation error for this parameter.
    /// </summary>
    public ValidationError BaseValidationError {
      get => _baseValidationError;
      set {
        // Compared by reference, so an equal but distinct error still raises events.
        if (ReferenceEquals(_baseValidationError, value)) return;
        _baseValidationError = value;
        OnPropertyChanged(nameof(BaseValidationError), value);
        OnPropertyChanged(nameof(ValidationError), ValidationError);
      }
    }

    /// <summary>
    /// Gets or sets the validation error for this parameter.
    /// </summary>
    public ValidationError ValidationError {
      // Same field as BaseValidationError; setting either raises both events.
      get => _baseValidationError;
      set => BaseValidationError = value;
    }
  }
}
