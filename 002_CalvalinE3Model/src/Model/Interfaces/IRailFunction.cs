/*
 * A rail function holds a composite of parameters and a settable system function, and can check
 * whether a parameter is supported by name, or by name and type.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IRailFunction : IModelClassifier<IRailFunctionClass>
    {
        IComposite<IParameter> Parameters { get; }

        bool SupportsParameter(string parameterName);

        bool SupportsParameter<T>(string parameterName);

        ISystemFunction SystemFunction { get; set; }
    }
}
