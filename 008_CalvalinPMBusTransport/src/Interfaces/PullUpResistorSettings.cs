/*
 * Holds pull-up resistor states for the alert, clock and data lines, each Unknown until assigned;
 * the facade returns this default when the adapter reports none.
 */
namespace Calvalin.PMBus.Transport.Interfaces
{
    public class PullUpResistorSettings
    {
        public PullUpResistor Alert { get; set; } = PullUpResistor.Unknown;

        public PullUpResistor Clk { get; set; } = PullUpResistor.Unknown;

        public PullUpResistor Data { get; set; } = PullUpResistor.Unknown;
    }
}
