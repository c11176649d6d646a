/*
 * Extends the context menu factory with a method that takes the currently selected tree nodes.
 */
using System.Collections.Generic;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommandManager : IContextMenuFactory
    {
        void UpdateSelection(IEnumerable<ITreeNode> nodes);
    }
}
