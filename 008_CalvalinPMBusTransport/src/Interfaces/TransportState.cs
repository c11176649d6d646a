/*
 * Transport activity states: idle, scanning or busy.
 */
namespace Calvalin.PMBus.Transport.Interfaces
{
  public enum TransportState
  {
    Idle,
    Scanning,
    Busy
  }
}
