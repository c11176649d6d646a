/*
 * Two read-only flags: whether a view is async-clearable and whether it should load
 * asynchronously.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IViewAsyncBehavior
    {
        bool IsAsyncClearable { get; }
        bool ShouldLoadAsync { get; }
    }
}
