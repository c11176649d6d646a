/*
 * Tree node contract that combines naming, a service context and property change notification. It
 * adds a parent link, a binding list of children, an image and an expansion flag. It also adds
 * disposable view model creation and descendant lookup by a node type.
 */
using System;
using System.ComponentModel;
using System.Windows.Media.Imaging;
using Calvalin.Util;
using Calvalin.Util.Interfaces;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ITreeNode : INamed, IServiceContext, INotifyPropertyChanged
    {
        ITreeNode Parent { get; }
        
        IBindingList Children { get; }
        
        BitmapImage Image { get; }
        
        bool IsExpanded { get; set; }

        IDisposable MakeViewModel();
        
        Maybe<T> Descendant<T>() where T : ITreeNode;
    }
}
