/*
 * Bus clock speeds, with Unknown (2) following the two known speeds.
 */
namespace Calvalin.PMBus.Transport.Interfaces
{
  public enum BusSpeed
  {
    Speed100kHz = 0,
    Speed400kHz = 1,

    Unknown = 2
  }
}
