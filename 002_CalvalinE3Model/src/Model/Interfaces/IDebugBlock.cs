/*
 * Declares a disposable block that takes named aspect values through Assign.
 */
using System;

namespace Calvalin.E3.Model.Model.Interfaces
{
    public interface IDebugBlock : IDisposable
    {
        void Assign(string aspect, object value);
    }
}
