/*
 * Presenter that reports the displayed and focused nodes, offers CloseView with and without a
 * node, and offers ReloadView.
 */
namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ITreeNodePresenter
    {
        ITreeNode CurrentlyDisplayedNode { get; }
        ITreeNode CurrentlyFocusedNode { get; }
        void CloseView(ITreeNode node);
        void CloseView();
        void ReloadView();
    }
}
