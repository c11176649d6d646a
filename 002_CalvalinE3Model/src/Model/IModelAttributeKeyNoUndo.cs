namespace Calvalin.E3.Model.Model
{
    /// <summary>
    /// Marks an attribute key whose changes are not recorded for undo: setting or removing it
    /// raises only AttributeChanged, never a model change (see ModelElement).
    /// </summary>
    public interface IModelAttributeKeyNoUndo
    {
    }
}
