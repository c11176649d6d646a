/*
 * PMBus settings: maximum retry count and whether writes get a verification read.
 */
namespace Calvalin.PMBus.Transport.Interfaces
{
  public interface ISettings
  {
    int PMBusMaxNumberOfRetries { get; }
    bool PMBusWriteDoVerificationRead { get; }
  }
}
