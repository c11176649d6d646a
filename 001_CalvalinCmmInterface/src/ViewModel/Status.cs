namespace Calvalin.E3.Views.Monitoring
{
    /// <summary>
    /// How serious the state shown by an indicator is.
    /// </summary>
    public enum Status
    {
        Ok,
        MinorError,
        MajorError
    }
}
