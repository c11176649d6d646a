using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A bit field; its value is read from and written to part of a register.
    /// </summary>
    public interface IBitFieldBase : IField<byte[]>
    {
        /// <summary>
        /// The class that describes this bit field.
        /// </summary>
        IBitFieldClassBase BaseModelClass { get; }

        /// <summary>
        /// Does an unconditional unlock of this bitfield: Regardless
        /// if this bitfield is locked or has In-Value the value
        /// will be updated.
        /// </summary>
        void UnsafeUnlock();

        /// <summary>
        /// Gets/sets value directly to underlying register.
        /// </summary>
        BitArray RegisterFragmentValue { get; set; }

        /// <summary>
        /// Get's the default value of the corresponding register fragment.
        /// </summary>
        BitArray RegisterFragmentDefaultValue { get; }

        /// <summary>
        /// The bits of the register that this field covers.
        /// </summary>
        BitArray RegisterFragmentMask { get; }

        /// <summary>
        /// Empty when the current value matches no enum.
        /// </summary>
        Calvalin.Util.Maybe<string> GetEnumValue();

        /// <summary>
        /// Sets the field's value to the named enum.
        /// </summary>
        void SetEnumValue(string enumName);
    }
}
