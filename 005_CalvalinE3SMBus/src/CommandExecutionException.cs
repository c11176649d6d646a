/*
 * Exception tied to a Point; its internal constructor means only this assembly can create one.
 */
namespace Calvalin.E3.SMBus {
    public class CommandExecutionException : PointException {
        internal CommandExecutionException(Point point, string message)
            : base(point, message) {
        }
    }
}
