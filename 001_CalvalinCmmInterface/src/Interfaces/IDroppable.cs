/*
 * Drop target contract: IsAllowedToBeDropped checks a node sequence, DropMessage is read-only
 * text, and PerformDrop receives the nodes.
 */
using System.Collections.Generic;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IDroppable
    {
        bool IsAllowedToBeDropped(IEnumerable<ITreeNode> nodes);
        string DropMessage { get; }
        void PerformDrop(IEnumerable<ITreeNode> nodes);
    }
}
