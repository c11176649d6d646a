/*
 * Plain multiplicity scale: none, exactly one, or many.
 */
namespace Calvalin.E3.Model.Meta.Interfaces
{
    public enum Arity
    {
        None = 0,
        One = 1,
        Many = 2,
    }
}
