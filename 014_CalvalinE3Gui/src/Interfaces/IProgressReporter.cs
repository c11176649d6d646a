using System;

namespace Calvalin.E3
{
    /// <summary>
    /// A progress dialog for long work; callable from any thread. Progress values are fractions
    /// from 0.0 to 1.0; a null AbortAction hides the abort button.
    /// </summary>
    public interface IProgressReporter
    {
        string Message { set; }

        Action AbortAction { set; }

        void SetIndeterminate();

        void SetProgress(double value);

        void Show();

        void Close();
    }
}
