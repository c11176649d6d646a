/*
 * Command element whose only own member is an integer delay.
 */
namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface IDelayCommand : ICommandElement
  {
    int Delay { get; }
  }
}
