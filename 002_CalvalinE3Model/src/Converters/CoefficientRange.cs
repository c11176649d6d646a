/*
 * Describes a grid of values, offset plus whole multiples of step, bounded by Min and Max, and
 * lists values on it or snaps values to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
  public class CoefficientRange
  {
    public readonly double Min;
    public readonly double Max;
    private readonly double _step;
    private readonly double _offset;

    public CoefficientRange(double min, double step, double max, double offset)
    {
      Min = min;
      _step = step;
      Max = max;
      _offset = offset;
    }

    public IEnumerable<double> ToRange()
    {
      // Start index and count come from rounding: Min 0.5, step 0.25, Max 1.5, offset 0 gives
      // indices 2 to 6, so values 0.5 up to 1.5.
      return Enumerable.Range((int) Math.Round((Min - _offset) / _step), (int) Math.Round((Max - Min) / _step) + 1)
        .Select(i => Round(_offset + (i * _step)));
    }

    public IEnumerable<double> ToRange(double min, double max)
    {
      return ToRange().SkipWhile(v => v < min).TakeWhile(v => v <= max);
    }

    public double Round(double v)
    {
      // Snaps v to the nearest grid point, halves going to even: offset 0.1, step 0.5, v 1.0 gives
      // 1.8, rounded to 2, so 1.1, before Saturate with Min and Max.
      return EMath.Saturate(Min, Math.Round((v - _offset) / _step) * _step + _offset, Max);
    }

    public CoefficientRange ToNewRange(double min, double max)
    {
      return new CoefficientRange(Math.Max(min, Min), _step, Math.Min(max, Max), _offset);
    }
  }
}
