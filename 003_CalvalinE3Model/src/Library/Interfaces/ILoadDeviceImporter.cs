using System.Collections.Generic;

namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// Reads the load and its inputs out of one kind of power-estimator export.
    /// </summary>
    public interface ILoadDeviceImporter
    {
        ILoadImportInfo GetLoadImportInfo();
        IEnumerable<ILoadInputImportInfo> GetLoadInputImportInfos();
    }
}
