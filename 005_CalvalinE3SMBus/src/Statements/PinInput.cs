/*
 * Reads an input pin through the executor, optionally compares it with an expected level, and
 * publishes the level to the context.
 */
using System.Threading.Tasks;
using Calvalin.Util;

namespace Calvalin.E3.SMBus.Statements
{
  public class PinInput : IStatement
  {
    private readonly string _pin;
    /// <summary>
    /// Null means no expect option was given, and then any level read is accepted.
    /// </summary>
    private bool? _expected;

    internal Point Point;
    internal Point PinPoint;
    internal Point ExpectPoint;

    public PinInput(string pin)
    {
      _pin = pin;
    }

    public void SetExpected(bool expected)
    {
      _expected = expected;
    }

    public void CheckConsistency(SmbsContext context)
    {
      // Empty is tested first because IsNullOrWhiteSpace is also true for empty strings. This
      // gives empty names their own message.
      if (string.IsNullOrEmpty(_pin))
      {
        throw new PointException(PinPoint, "Pin name can not be empty");
      }

      if (string.IsNullOrWhiteSpace(_pin))
      {
        throw new PointException(PinPoint, "Pin name can not consist only of whitespace");
      }
    }

    public async Task RunAsync(SmbsContext context, IStatementExecutor executor)
    {
      // Pin availability depends on the executor, so it is checked at run time, with the error
      // placed at the pin name.
      if (!executor.HasInputPin(_pin))
      {
        throw new CommandExecutionException(PinPoint,
          string.Format("Input-pin {0} is not available in the current SMBus adapter", _pin.Pretty()));
      }

      bool level = await executor.ReadPinAsync(this, _pin);
      // A mismatch is reported at the expect value's position. The level is published only when it
      // passes.
      if (_expected != null && level != _expected.Value)
      {
        throw new CommandExecutionException(ExpectPoint,
          string.Format("Input-pin {0} was {1}, expected {2}", _pin.Pretty(), PrettyLevel(level), PrettyLevel(_expected.Value)));
      }

      context.PublishReadData(level);
    }

    public static string PrettyLevel(bool level)
    {
      return level ? "HIGH" : "LOW";
    }
  }
}
