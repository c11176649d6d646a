using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// A product or load model in the library index, with where and when its file was last seen.
    /// </summary>
    public interface IDeviceModelInfo : IDeviceModelInfoBase
    {
        DateTime LastSeen { get; }
        string LastKnownPath { get; }

        bool Is<TR>();
        IEnumerable<string> GetAllChecksums();
        XElement Render();
        void Observe(string filePath);
        IEnumerable<string> GetPaths();
        bool IsVisibleOnFileSystem();
    }
}
