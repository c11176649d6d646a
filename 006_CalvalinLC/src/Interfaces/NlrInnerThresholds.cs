/*
 * Two integer thresholds for NlrConfigAsync, held as public fields rather than properties.
 */
namespace Calvalin.LC.Interfaces
{
    public class NlrInnerThresholds
    {
        public int Load;
        public int UnLoad;
    }
}
