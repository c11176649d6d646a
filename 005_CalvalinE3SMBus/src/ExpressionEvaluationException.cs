/*
 * Assembly-internal exception that hands its Point and message unchanged to the PointException
 * constructor.
 */
namespace Calvalin.E3.SMBus {
    internal class ExpressionEvaluationException : PointException {
        internal ExpressionEvaluationException (Point point, string message)
            : base (point, message) {
        }
    }
}
