/*
 * Browser over tree nodes that reports the selected and focused nodes, and offers SelectNode and
 * SelectAndOpenNode for a single node.
 */
using System.Collections.Generic;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IObjectBrowser
    {
        IEnumerable<ITreeNode> SelectedNodes { get; }
        ITreeNode FocusedNode { get; }
        void SelectAndOpenNode(ITreeNode node);
        void SelectNode(ITreeNode node);
    }
}
