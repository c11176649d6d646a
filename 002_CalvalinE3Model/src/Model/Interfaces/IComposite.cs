namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// An association that owns its members: they take the owner as parent and follow its life
    /// cycle (see <see cref="Composite{TU,TV}"/>).
    /// </summary>
    public interface IComposite<T> : IAssociation<T> where T : IModelElement
    {
    }
}
