/*
 * Disposable set that a visitor walks, given a read-only node list and whether a project is open.
 */
using System;
using System.Collections.Generic;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface ICommandSet : IDisposable
    {
        void Visit(ICommandVisitor visitor, IReadOnlyList<ITreeNode> nodes, bool projectOpened);
    }
}
