using Calvalin.E3.Model.Library;

namespace Calvalin.E3
{
    /// <summary>
    /// The running application as the updater sees it: the model library that takes imported
    /// product definition packages. The main program implements it.
    /// </summary>
    public interface IApplicationContext
    {
        ModelLibrary ModelLibrary { get; }
    }
}
