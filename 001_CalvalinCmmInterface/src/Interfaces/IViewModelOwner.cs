/*
 * Declares paired SuspendView and ResumeView calls, both parameterless with no return value.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IViewModelOwner
    {
        void SuspendView();
        void ResumeView();
    }
}
