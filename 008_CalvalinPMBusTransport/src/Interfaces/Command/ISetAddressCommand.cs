/*
 * Command element whose only own member is a one-byte bus address.
 */
namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ISetAddressCommand : ICommandElement
  {
    byte Address { get; }
  }
}
