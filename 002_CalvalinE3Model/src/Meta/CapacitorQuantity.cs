/*
 * Plain holder pairing an integer Value with a DeviceGroupId; the parameterless constructor leaves
 * both at zero until set.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
    public class CapacitorQuantity : ICapacitorQuantity
    {
        #region Constructors
        public CapacitorQuantity()
        {
        }
        #endregion
        #region ICapacitorQuantity Members

        public int Value { get; set; }
        public int DeviceGroupId { get; set; }

        #endregion
    }
}
