/*
 * Drives an output pin to the level fixed when the script was parsed. CheckConsistency validates
 * the name. RunAsync checks that the executor offers the pin right before writing and reports a
 * missing pin at the name's position.
 */
using System.Threading.Tasks;
using Calvalin.Util;

namespace Calvalin.E3.SMBus.Statements
{
  public class PinOutput : IStatement
  {
    private readonly string _pin;
    private readonly bool _level;

    internal Point Point;
    internal Point PinPoint;

    public PinOutput(string pin, bool level)
    {
      _pin = pin;
      _level = level;
    }

    public void CheckConsistency(SmbsContext context)
    {
      // Empty is tested before whitespace because IsNullOrWhiteSpace also matches empty strings,
      // so each case gets its own message.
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
      if (!executor.HasOutputPin(_pin))
      {
        throw new CommandExecutionException(PinPoint,
          string.Format("Output-pin {0} is not available in the current SMBus adapter", _pin.Pretty()));
      }

      await executor.WritePinAsync(this, _pin, _level);
    }
  }
}
