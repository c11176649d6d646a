/*
 * A parameter class tied to a load template that can create load parameters and recognize its own
 * instances.
 */
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadParameterClass : IModelClassElement<ILoadParameter>, IParameterClassBase
    {
        ILoadTemplate Load { get; }

        ILoadParameter CreateInstance(IModel context);

        bool IsInstance(ILoadParameter parameter);
    }
}
