/*
 * Builds a WPF ContextMenu for a given sequence of tree nodes.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IContextMenuFactory
    {
        ContextMenu GetContextMenu(IEnumerable<ITreeNode> nodes);
    }
}
