namespace Calvalin.E3
{
    /// <summary>
    /// The main window's status bar: a text, an error colouring and a progress bar; callable from
    /// any thread.
    /// </summary>
    public interface IStatusBar
    {
        void Reset();

        string Text { set; }

        bool IsError { set; }

        void SetIndeterminate();

        void SetProgress(double percent);

        void ShowProgress();

        void HideProgress();
    }
}
