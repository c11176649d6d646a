/*
 * Handle to a presented document with an editable caption, a Close method and a DocumentClosed
 * event.
 */
using System;

namespace Calvalin.Cmm.Interface.Interfaces
{
    public interface IDocumentToken
    {
        string Caption { get; set; }
        void Close();
        event EventHandler DocumentClosed;
    }
}
