using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Utils
{
  /// <summary>
  ///   Parameter Extensions
  /// </summary>
  public static class ParameterExtensions
  {
    /// <summary>
    ///   Gets the name of the value of the enum of the <see cref="IParameter"/>.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <returns>The name of the value of the enum of the <see cref="IParameter"/>.</returns>
    [NotNull]
    public static string GetEnumValue(this IParameter p)
    {
      // GetEnum yields an empty Maybe when the parameter holds no enum value.
      Maybe<IParameterEnum> enumValue = p.GetEnum();
      // ToObject unwraps the mapped name; for an empty Maybe its result depends on Maybe.ToObject,
      // despite the NotNull mark.
      return enumValue.Map(e => e.Name).ToObject();
    }

    /// <summary>
    ///   Gets the bit fields of the parameter.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <returns>The bit fields of the parameter.</returns>
    [NotNull]
    public static IEnumerable<IBitFieldBase> GetBitFields(this IParameter p)
    {
      // Only fields implementing IBitFieldBase are kept, in the order of Fields; other field kinds
      // are skipped.
      return p.Fields.OfType<IBitFieldBase>();
    }

    /// <summary>
    ///   Determine whether this <see cref="IParameter"/> has a bit field with specified name.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">The model class name.</param>
    /// <returns><see langword="true"/> if this <see cref="IParameter"/> has bit field with; otherwise, <see langword="false"/>.</returns>
    public static bool HasBitField(this IParameter p, string name)
    {
      // Matching is on the bit field's base model class name, not the field's own name, and is
      // case-sensitive.
      return p.GetBitFields().Any(bf => name.Equals(bf.BaseModelClass.Name));
    }

    /// <summary>
    ///   Gets the <see cref="Phase"/> version of bit fields of the parameter with the given
    ///   model class name.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="phase">
    ///   The phase index (index of element in collection of <see cref="IBitFieldBase"/> with same <see cref="IModelElement"/>).
    /// </param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IBitFieldBase"/>.
    /// </param>
    /// <returns>
    /// The bit fields of the parameter with specific name or <see langword="null" /> if the parameter does not contain a
    /// <see cref="IModelClass"/> <see cref="IBitFieldBase"/> with the specified model class name.
    /// </returns>
    public static Maybe<IBitFieldBase> GetBitField(this IParameter p, int phase, string name)
    {
      // phase is a zero-based index among the same-named bit fields. For example, phase 1 skips
      // the first match and returns the second; a phase past the end yields an empty Maybe.
      return p.GetBitFields(name).Skip(phase).MaybeFirst();
    }

    /// <summary>
    ///   Gets the <see cref="Phase"/> version of bit fields of the parameter with the given
    ///   model class name.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IBitFieldBase"/>.
    /// </param>
    /// <returns>
    ///   The bit fields of the parameter with specific name or <see langword="null" /> if the parameter does not contain a
    ///   <see cref="IModelClass" /> <see cref="IBitFieldBase"/> with the specified model class name.
    /// </returns>
    [NotNull]
    public static IEnumerable<IBitFieldBase> GetBitFields(this IParameter p, string name)
    {
      // Order of Fields is kept, which is what gives the phase index in GetBitField its meaning.
      return p.GetBitFields().Where(bf => name.Equals(bf.BaseModelClass.Name));
    }

    /// <summary>
    ///   Gets the fields of the parameter with the given
    ///   model class name and value type.
    /// </summary>
    /// <typeparam name="T">Parameter type of the fields to be returned.</typeparam>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IField"/>.
    /// </param>
    /// <returns>
    ///   The fields of the parameter with specific name or <see langword="null" /> if the parameter does not contain
    ///   the field with the specified name.
    /// </returns>
    [NotNull]
    public static IEnumerable<IField<T>> GetFields<T>(this IParameter p, string name)
    {
      // Filters by value type first, so a field with the right name but another T is not returned.
      return p.Fields.OfType<IField<T>>().Where(f => name.Equals(f.ModelClassName));
    }

    /// <summary>
    ///   Gets the field of the parameter with the given
    ///   model class name and value type.
    /// </summary>
    /// <typeparam name="T">Parameter type of the fields to be returned.</typeparam>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IField"/>.
    /// </param>
    /// <returns>
    ///   The field of the parameter with specific name or <see langword="null" /> if the parameter does not contain
    ///   a single field with the specified name.
    /// </returns>
    [NotNull]
    public static Maybe<IField<T>> GetField<T>(this IParameter p, string name)
    {
      // Returns the first match even when several fields share the name; "single" in the summary
      // is not enforced.
      return p.Fields.OfType<IField<T>>().MaybeFirst(f => name.Equals(f.ModelClassName));
    }

    /// <summary>
    ///   Gets the <see cref="IParameter{T}"/> field of the containing parameter with the
    ///   given model class name and value type.
    /// </summary>
    /// <typeparam name="T">Parameter type of the fields to be returned.</typeparam>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IField"/>.
    /// </param>
    /// <returns>
    ///   The field of the parameter with specific name or <see langword="null" /> if the containing parameter does not
    ///   contain a single field with the specified name.
    /// </returns>
    [NotNull]
    public static Maybe<IParameter<T>> GetParameterField<T>(this IParameter p, string name)
    {
      // Only fields that are themselves IParameter<T> qualify, not plain IField<T> entries.
      return p.Fields.OfType<IParameter<T>>().MaybeFirst(f => name.Equals(f.ModelClassName));
    }

    /// <summary>
    ///   Gets the field value of the parameter with the given model class name and value type.
    /// </summary>
    /// <typeparam name="T">Parameter type of the fields to be returned.</typeparam>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IField"/>.
    /// </param>
    /// <returns>The field value or <c>default(T)</c>.</returns>
    public static Maybe<T> GetFieldValue<T>(this IParameter p, string name)
    {
      // Takes the first value across all matching fields, so with several fields of the name, the
      // earliest set field wins.
      return p.GetFieldValues<T>(name).MaybeFirst();
    }

    /// <summary>
    ///   Gets the field values of the parameter with the given
    ///   model class name and <see cref="IModelClass"/> type.
    /// </summary>
    /// <typeparam name="T">Parameter type of the fields to be returned.</typeparam>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">
    ///   The <see cref="IModelClass"/> name of the <see cref="IField"/>.
    /// </param>
    /// <returns>
    ///   The fields values of the parameter with specific name or an empty array if the parameter
    ///   does not contain such a field.
    /// </returns>
    [NotNull]
    public static IEnumerable<T> GetFieldValues<T>(this IParameter p, string name)
    {
      // Fields without a value are skipped. MValue is flattened, so one field may contribute zero
      // or more values.
      return p.GetFields<T>(name).Where(f => f.HasValue).SelectMany(f => f.MValue);
    }

    /// <summary>
    ///   Sets values of all fields on a parameter.
    /// </summary>
    /// <typeparam name="T">Parameter type of the fields to be modified.</typeparam>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="name">Name of the field to be set.</param>
    /// <param name="value">New field value.</param>
    public static void SetFieldValues<T>(this IParameter p, string name, T value)
    {
      // Every field with this name and type is overwritten. Nothing happens when no field matches.
      foreach (IField<T> f in p.GetFields<T>(name))
        f.Value = value;
    }

    /// <summary>
    ///   Determine whether the parameter has an enum with specified name.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="enumName">Name of the enum.</param>
    /// <returns><see langword="true" /> if the parameter has an enum with specified name; otherwise, <see langword="false" />.</returns>
    public static bool HasEnum(this IParameter p, string enumName)
    {
      // The lookup reads the parameter's model class enums, not the current value, so it holds
      // whatever the parameter is set to.
      return p.ModelClass.ParameterEnums.Any(pe => enumName.Equals(pe.Name));
    }

    /// <summary>
    ///   Gets the base parameter.
    /// </summary>
    /// <typeparam name="T">Value type of the <see cref="IParameter"/>.</typeparam>
    /// <param name="p">The <see cref="IParameter{T}"/>.</param>
    /// <returns>The base <see cref="IParameter{T}"/>.</returns>
    public static Maybe<IParameter<T>> GetBaseParameter<T>(this IParameter<T> p)
    {
      // MaybeSingle must find exactly one IParameter<T> field; with none, or with more than one,
      // depending on MaybeSingle, no base parameter is returned.
      return p.Fields.MaybeSingle(bp => bp is IParameter<T>).OfType<IParameter<T>>();
    }

    /// <summary>
    /// Calculate the actual value of the given value with PARC scaling.
    /// </summary>
    /// <typeparam name="T">Parameter type of the value.</typeparam>
    /// <param name="p">The <c>ModelClass</c> PARC.</param>
    /// <param name="value">Value</param>
    /// <returns>Value scaled by the PARC.</returns>
    public static T CalculateParameterActualValue<T>(this IParameter<T> p, T value)
    {
      // Scaling is delegated to the model class (PARC); the parameter instance itself adds
      // nothing.
      return p.ModelClass.CalculateParameterActualValue(value);
    }

    /// <summary>
    /// Set / unset a Parameter as a "ConfigurableWithPinStrap".
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="pinStrapEnabled">Config Element Enabled Setting (true = Config Element is Enabled).</param>
    /// <param name="pinStrapName">Name of the PIN-strap.</param>
    public static void ConfigureOverridablePinStrapParameter(this IParameter p, bool pinStrapEnabled, string pinStrapName)
    {
      // Enabled means the pin-strap drives the value, so the parameter is locked; otherwise it is
      // unlocked.
      if (pinStrapEnabled)
      {
        // The early return keeps lock and unlock mutually exclusive in one call.
        p.LockOverridablePinStrapParameter(pinStrapName);
        return;
      }
      p.UnlockOverridablePinStrapParameter();
    }

    /// <summary>
    /// Locks the specified <see cref="IParameter"/> and its bit-fields.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    /// <param name="pinStrapName">Name of the PIN-strap.</param>
    public static void LockOverridablePinStrapParameter(this IParameter p, string pinStrapName)
    {
      // Read-only is set first, with a message naming the pin-strap, so the user sees why editing
      // is blocked.
      p.SetReadOnly("This value is configured based on pin detection of the " + pinStrapName + " pin-strap.", true);
      ((IModelElementBase)p).Set<IParameterLockedByPinStrap, object>(new object());
      
      // A user-entered value is cleared, because a pin-strap value takes precedence over it.
      if (p.UserConfigured)
      {
        p.Unset();
      }

      // Set last, after the value is cleared, so that field locking starts from the unset state.
      p.LocksFields = true;
    }

    /// <summary>
    /// Unlocks a pin-strap overridable <see cref="IParameter"/>.
    /// </summary>
    /// <param name="p">The <see cref="IParameter"/>.</param>
    public static void UnlockOverridablePinStrapParameter(this IParameter p)
    {
      // The lock marker is removed together with read-only, so the two never disagree after
      // unlocking.
      p.SetReadWrite();
      ((IModelElementBase)p).Remove<IParameterLockedByPinStrap, object>();
      // Fields were never locked, so there is nothing to restore.
      if (!p.LocksFields)
        return;
      // The root flag is raised only around clearing LocksFields, so bit field values survive the
      // unlock. It is reset right after so that other unlocks are not affected; an exception from
      // the setter would leave it set.
      p.Root.PreserveBitFieldValuesAtUnlock = true;
      p.LocksFields = false;
      p.Root.PreserveBitFieldValuesAtUnlock = false;
    }
  }
}
