/*
 * Disposable main menu entry whose key gesture text and enabled state are both settable.
 */
using System;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IMainMenuEntry : IDisposable
    {
        string KeyGesture { get; set; }
        bool IsEnabled { get; set; }
    }
}
