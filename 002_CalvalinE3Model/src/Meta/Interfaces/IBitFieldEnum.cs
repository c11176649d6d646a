/*
 * A class element carrying one raw byte-array value.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface IBitFieldEnum : IModelClassElement
    {
        byte[] Value { get; }
    }
}
