/*
 * A tree node that can reorder the nodes handed to it, moving the given node up or down.
 */
using System.Windows;
using System.Windows.Controls;
using Calvalin.Cmm.Interface.Interfaces.Monitoring;
using Calvalin.Cmm.Interface.Util;
using Calvalin.Util;
using Calvalin.Util.Fibers;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ITreeNodeReorderable : ITreeNode
    {
        void MoveUp(ITreeNode node);
        void MoveDown(ITreeNode node);
    }
}
