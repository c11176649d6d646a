/*
 * Command element whose only own member is a comment string.
 */
namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface ICommentCommand : ICommandElement
  {
    string Comment { get; }
  }
}
