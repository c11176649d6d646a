/*
 * Pull-up resistor choices. Values 1 to 7 do not follow the resistance in the names, so they can't
 * be compared numerically to rank resistance.
 */
using Calvalin.PMBus.Transport.Interfaces;
namespace Calvalin.PMBus.Transport.Interfaces
{
  public enum PullUpResistor
  {
    OpenDrain = 0,
    Ohm2K2 = 1,
    Ohm1K = 2,
    Ohm668 = 3,
    Ohm499 = 4,
    Ohm333 = 5,
    Ohm407 = 6,
    Ohm289 = 7,
    Unknown = 8
  }
}
