using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// The index data of a product model; two infos are equal when their checksums are.
    /// </summary>
    public interface IProductInfo : IProductInfoBase, IDeviceModelInfoBase, IEquatable<IProductInfo>
    {
        double CurrentShareError { get; }
        IProductMatcher Matcher { get; }

        IEnumerable<string> GetAllChecksums();
    }
}
