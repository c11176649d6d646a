/*
 * Plain data holders for one result: a mode plus integer threshold, correction-time and
 * pulse-blanking settings, each with load and unload values. Correction time is further split into
 * inner and outer values, and the threshold adds a multiplier.
 */
namespace Calvalin.LC.Interfaces
{
    public class NlrResult
    {
        public NlrMode Mode { get; set; }
        public Threshold Threshold { get; set; }
        public CorrectionTime CorrectionTime { get; set; }
        public PulseBlanking PulseBlanking { get; set; }
    }

    public class Threshold
    {
        public int Load { get; set; }
        public int UnLoad { get; set; }
        public int Multiplier { get; set; }
    }

    public class CorrectionTime
    {
        public int LoadInner { get; set; }
        public int LoadOuter { get; set; }
        public int UnLoadInner { get; set; }
        public int UnLoadOuter { get; set; }
    }

    public class PulseBlanking
    {
        public int Load { get; set; }
        public int UnLoad { get; set; }
    }
}
