/*
 * Joins load info and device-model info with a meta model and a load class.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadTemplate : ILoadInfoBase, IDeviceModelInfoBase
    {
        IModelClass MetaModel { get; }
        ILoadClass LoadClass { get; }
    }
}
