/*
 * Waits a fixed number of milliseconds through the executor. CheckConsistency rejects negative
 * times and reports them at the statement's script position. Zero is allowed.
 */
using System.Threading.Tasks;

namespace Calvalin.E3.SMBus.Statements
{
  public class Delay : IStatement
  {
    private readonly int _time;

    internal Point Point;

    public Delay(int time)
    {
      _time = time;
    }

    public int Time { get { return _time; } }

    public void CheckConsistency(SmbsContext context)
    {
      if (_time < 0)
      {
        throw new PointException(Point, "Delay can't be less than 0ms");
      }
    }

    public async Task RunAsync(SmbsContext context, IStatementExecutor executor)
    {
      await executor.PerformDelayAsync(this, _time);
    }
  }
}
