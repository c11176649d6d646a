/*
 * Base builder contract: a generic Set that returns the element for chaining.
 */
namespace Calvalin.PMBus.Transport.CommandBuilder
{
  public interface ISMBusCommandBuilderElement
  {
    ISMBusCommandBuilderElement Set<T>(T x);
  }
}
