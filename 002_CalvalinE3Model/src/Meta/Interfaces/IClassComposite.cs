namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A class association that owns its members: they take the owner as parent (see
    /// <see cref="ClassComposite{TU,TV}"/>).
    /// </summary>
    public interface IClassComposite<T> : IClassAssociation<T> where T : IModelClassElement
    {
    }
}
