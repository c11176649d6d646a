using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// A bit field of a PMBus register.
    /// </summary>
    public interface IBitField : IModelClassifier<IBitFieldClass>, IBitFieldBase
    {
    }
}
