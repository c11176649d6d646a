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

        // The names the product importer uses: TI is the plain scheme with no family rules.
        TI = None,
        BMR453 = Bmr453,
        BMR456 = Bmr456,
        BMR458 = Bmr458,
        BMR492 = Bmr492,
    }
}
