/*
 * Unlock schemes; StpDdc20_60 shares Stpddc2060's value of 1.
 */
namespace Calvalin.E3.Model.Utils
{
    public enum UnlockMethod
    {
        None = 0,
        Stpddc2060 = 1,
        StpDdc20_60 = Stpddc2060
    }
}
