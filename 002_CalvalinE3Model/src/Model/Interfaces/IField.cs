/*
 * Defines the field contract in two layers. The untyped IField reports lock, read-only, value and
 * default state, and can be unset, compared with another field or copied from one. The typed
 * IField<T> builds on it.
 */
using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IField : IValidationElement
    {
        IAssociation<IParameter> Users { get; }
        string ModelClassName { get; }
        bool Locked { get; }
        /// <summary>
        /// LockedBy lists the parameters behind Locked, separate from the Users association of
        /// parameters.
        /// </summary>
        IEnumerable<IParameter> LockedBy { get; }
        bool IsReadonly { get; }
        bool HasValue { get; }
        bool HasDefaultValue { get; }
        bool UserConfigured { get; }
        void Unset();
        bool ValueEquals(IField other);
        void TryCopyValuesFrom(IField other);

        Type ValueType { get; }
        /// <summary>
        /// UntypedValue reads and writes the value without the type argument, and ValueType gives
        /// the type it holds.
        /// </summary>
        object UntypedValue { get; set; }
    }

    /// <summary>
    /// IField is THE shared field object used by IParameterObject targets. This one is the type-resolved variant.
    /// </summary>
    public interface IField<T> : IField
    {
        Maybe<T> DefaultValue { get; }

        Maybe<T> UserConfiguredValue { get; set; }

        T Value { get; set; }

        Maybe<T> MValue { get; }

        /// <summary>
        /// This overload takes a field of the same T, beside the untyped TryCopyValuesFrom
        /// inherited from IField.
        /// </summary>
        void TryCopyValuesFrom(IField<T> other); 
    }
}
