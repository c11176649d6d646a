/*
 * Passes the script's bus requests, delays and pin operations through to a transport manager. When
 * PrintTransactions is set, it also echoes each operation to the console with the script file name
 * and row it came from. A bus request or pin read is printed in two parts: the request is written
 * before the await and the outcome after it, so other console output in between would split the
 * line.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Calvalin.E3.SMBus.Statements;
using Calvalin.PMBus.Transport.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.SMBus
{
  public class SMBusTransportExecutorAdapter : IStatementExecutor
  {
    private readonly IPMBusTransportManager _transport;

    /// <summary>
    /// Public flag that is read before and again after each transport call. Changing it while a
    /// call is in flight can print only half of a line.
    /// </summary>
    public bool PrintTransactions;

    public SMBusTransportExecutorAdapter(IPMBusTransportManager transport)
    {
      _transport = transport;
    }

    public async Task<ISMBusResponse> SendRequestAsync(ISMBusRequest request, SMBusCommand command, int retry)
    {
      if (PrintTransactions)
      {
        Console.Write("{0}:{1}:{2} {3:X2} {4,-11} {5:X2} {6,-12} => ",
          command.CommandPoint.FileName, command.CommandPoint.Row,
          Conv.ToString(Enumerable.Repeat(' ', 3 - Math.Min(3, command.CommandPoint.Row.ToString(CultureInfo.InvariantCulture).Length))),
          request.Address, request.Protocol.Name, request.CommandCode, Pretty(request.Data));
      }

      var result = await _transport.SMBusRequestAsync(request);
      if (PrintTransactions)
      {
        // The error is checked before the acknowledge flag, so a failed result prints only its
        // error message and never "NACK".
        if (result.HasError)
        {
          Console.Write("ERROR=" + result.Error.Message);
        }
        else if (!result.IsAck)
        {
          Console.Write("NACK");
        }
        else
        {
          Console.Write("{0,-12}", Pretty(result.Data));
        }

        // A nonzero retry number is appended, which tells repeated attempts of the same script row
        // apart.
        if (retry != 0)
        {
          Console.Write(" retry-" + retry);
        }

        Console.WriteLine();
      }

      return result;
    }

    public async Task PerformDelayAsync(Delay delay, int time)
    {
      if (PrintTransactions)
      {
        Console.WriteLine("{0}:{1}: DELAY {2}ms", delay.Point.FileName, delay.Point.Row, time);
      }

      await Task.Delay(time);
    }

    public bool HasOutputPin(string pin)
    {
      return _transport.HasOutputPin(pin);
    }

    public bool HasInputPin(string pin)
    {
      return _transport.HasInputPin(pin);
    }

    public async Task WritePinAsync(PinOutput pinOutput, string pin, bool level)
    {
      if (PrintTransactions)
      {
        Console.WriteLine("{0}:{1}: PIN OUTPUT {2} {3}",
          pinOutput.Point.FileName, pinOutput.Point.Row, pin.Pretty(), PinInput.PrettyLevel(level));
      }

      await _transport.WritePinAsync(pin, level);
    }

    public async Task<bool> ReadPinAsync(PinInput pinInput, string pin)
    {
      if (PrintTransactions)
      {
        Console.Write(
          "{0}:{1}: PIN INPUT {2} => ", pinInput.Point.FileName, pinInput.Point.Row, pin.Pretty());
      }

      bool result = await _transport.ReadPinAsync(pin);
      if (PrintTransactions)
      {
        Console.WriteLine("{0}", PinInput.PrettyLevel(result));
      }

      return result;
    }

    static string Pretty(byte[] bytes)
    {
      // Writes each byte as two uppercase hex digits with no separator, so {0x01, 0xAB} gives
      // "01AB". An empty array prints "[]" so the column is never blank.
      return bytes.IsEmpty()
        ? "[]"
        : StringExtensions.Join("", bytes.Select((b) => b.ToString("X2")));
    }
  }
}
