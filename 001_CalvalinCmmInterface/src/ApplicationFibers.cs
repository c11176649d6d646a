using Calvalin.Util.Fibers;

namespace Calvalin.Cmm
{
    /// <summary>
    /// The fibers the application shares between its parts; UIFiber runs work on the UI thread.
    /// </summary>
    public class ApplicationFibers
    {
        public ApplicationFibers(IFiber uiFiber)
        {
            UIFiber = uiFiber;
        }

        public IFiber UIFiber { get; }
    }
}
