/*
 * Store of byte arrays by name, with Clone returning another table.
 */
namespace Calvalin.PMBus.Transport.Interfaces.Command
{
  public interface IVariableTable
  {
    byte[] Get(string name);

    bool Has(string name);

    void Set(string name, byte[] data);

    IVariableTable Clone();
  }
}
