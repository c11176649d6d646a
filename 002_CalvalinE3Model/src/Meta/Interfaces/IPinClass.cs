using Calvalin.E3.Model.Base.Interface;
namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A pin that is identified by name.
    /// </summary>
    public interface IPinClass : IModelClassElement
    {
        // Should always be equal to the IModelClassElement.Name property. Once we have support for overlapping
        // names this can be used.
        string Id { get; }
    }
}
