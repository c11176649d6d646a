/*
 * Creates a view for a node, clears an existing view, or changes an old view for a node.
 * ChangeView takes callbacks to show the resulting element or a loading screen, plus an async
 * flag.
 */
using System;
using System.Windows;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IViewFactory
    {
        FrameworkElement CreateView(ITreeNode node);
        void ClearView(IView view);
        FrameworkElement ChangeView(IView oldView, ITreeNode node, Action<FrameworkElement> showView, Action showLoadingScreen, bool showAsync);
    }
}
