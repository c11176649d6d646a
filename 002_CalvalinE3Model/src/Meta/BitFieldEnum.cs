using Calvalin.E3.Model.Meta.Interfaces;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
    /// <summary>
    /// Class representation for <see cref="IBitFieldEnum"/>.
    /// <para />
    /// Bit field enum type. A BitFieldEnum does not have a Typed counterpart,
    /// and is directly accessed through bit field class the BitFieldEnum belongs to.
    /// </summary>
    [PublicAPI]
    public class BitFieldEnum : ModelClassElement, IBitFieldEnum
    {
        /// <inheritdoc />
        public BitFieldEnum(IModelClass root) : base(root)
        {
        }

        /// <summary>
        /// A bit field enums value.
        /// </summary>
        [NotNull]
        public byte[] Value { get; set; }
    }
}
