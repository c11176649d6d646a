namespace Calvalin.E3.Model.Library.Interfaces
{
    /// <summary>
    /// Capacitor counts per value (1, 10, 22, 47, 100 and 330 uF).
    /// </summary>
    public interface ICapsImportInfo
    {
        int Cap1Count { get; }
        int Cap10Count { get; }
        int Cap22Count { get; }
        int Cap47Count { get; }
        int Cap100Count { get; }
        int Cap330Count { get; }
    }
}
