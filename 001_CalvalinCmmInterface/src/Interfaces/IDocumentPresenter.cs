/*
 * Shows a WPF element under a caption and returns a token for the presented document.
 */
using System.Windows;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IDocumentPresenter
    {
        IDocumentToken PresentDocument(string caption, FrameworkElement control);
    }
}  
