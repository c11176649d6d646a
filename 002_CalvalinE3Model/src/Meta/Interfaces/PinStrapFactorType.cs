/*
 * Pin-strap factor variants; ZL is an alias sharing the value of ZilkerLabs.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public enum PinStrapFactorType
    {
        Normal,
        ZilkerLabs,
        TPS53676,
        TPS546,
        ZL = ZilkerLabs
    }
}
