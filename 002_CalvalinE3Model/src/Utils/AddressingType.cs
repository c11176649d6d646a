namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Address scheme named per device family.
    /// </summary>
    public enum AddressingType
    {
        None,
        Bmr453,
        Bmr456,
        Bmr458,
        /// <summary>
        /// Generic addressing based on GenParam-DeviceAddressOffset and FPGA-BaseAddress inputs
        /// </summary>
        Bmr492,
        Generic,
    }
}
