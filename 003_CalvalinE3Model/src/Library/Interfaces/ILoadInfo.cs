using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// The index data of a load template; two infos are equal when their checksums are.
    /// </summary>
    public interface ILoadInfo : IDeviceModelInfoBase, IEquatable<ILoadInfo>
    {
        IEnumerable<string> GetAllChecksums();
    }
}
