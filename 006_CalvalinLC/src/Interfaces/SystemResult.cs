/*
 * Output of SystemSimAsync: natural frequency and damping, each as a SystemValue.
 */
namespace Calvalin.LC.Interfaces
{
    public class SystemResult
    {
        public SystemValue NaturalFrequency { get; set; }
        public SystemValue Damping { get; set; }
    }
}
