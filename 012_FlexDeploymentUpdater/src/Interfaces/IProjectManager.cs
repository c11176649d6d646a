namespace Calvalin.E3
{
    /// <summary>
    /// Opens and saves the user's project; the main program implements it. The updater saves the
    /// project before an application update and reopens it after the restart.
    /// </summary>
    public interface IProjectManager
    {
        void DoOpenProject(string projectPath);

        void SaveProject();
    }
}
