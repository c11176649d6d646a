/*
 * Disposable handle to a context menu entry whose enabled state can be read and changed.
 */
using System;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IContextMenuEntry : IDisposable
    {
        bool IsEnabled { get; set; }
    }
}
