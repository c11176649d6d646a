/*
 * Converts parameter values to and from the raw bytes of their first bit field, choosing the
 * encoding by the bit field's DataFormat. ToFields and FromFields check that the format's value
 * type matches the parameter, and fall back to the shared identity converter when there are no bit
 * fields. Validate reuses the static encode and decode methods, turning any exception they throw
 * into a validation error. It then checks double and int parameters against model limits, which
 * are first passed through an encode-decode cycle of the single bit field when there is one.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
  public class DefaultConverter : IParameterBidirectionalConverter, IParameterValidator, IValidationErrorPropagator
  {
    /// <summary>
    /// The class keeps no per-instance state, so this one object can serve every caller.
    /// </summary>
    public static readonly DefaultConverter Instance = new DefaultConverter();
    
    private static readonly IdentityFieldConverter IdentityFieldConverter = new IdentityFieldConverter();

    public void ToFields(IConverterParameterData parameter)
    {
      if (parameter.GetBitFields().IsEmpty())
      {
        IdentityFieldConverter.ToFields(parameter);
        return;
      }
      // Only the first bit field is used; any further bit fields are left untouched.
      var bfc = parameter.GetBitFields().First().ModelClass;
      if (bfc.Format.GetParameterValueType() != parameter.ValueType )
        throw new ArgumentException(string.Format("Unsupported parameter type {0} for format {1}", parameter.ValueType.Name, bfc.Format));
      parameter.SetBitFieldValue(ToBitFieldValue(bfc, parameter.UntypedValue));
    }

    public void FromFields(IConverterParameterData parameter)
    {
      if (parameter.GetBitFields().IsEmpty())
      {
        IdentityFieldConverter.FromFields(parameter);
        return;
      }
      var bitField = parameter.GetBitFields().First();

      // An unset bit field makes the parameter unset too, so nothing is decoded.
      if (!bitField.HasValue)
      {
        parameter.Unset();
        return;
      }

      var bfc = bitField.ModelClass;
      if (bfc.Format.GetParameterValueType() != parameter.ValueType)
        throw new ArgumentException(string.Format("Unsupported parameter type {0} for format {1}", parameter.ValueType.Name, bfc.Format));
      parameter.UntypedValue = FromBitFieldValue(bfc, bitField.Value);
    }

    public void Validate(IParameter p)
    {
      // A current error that is not yet old is kept, and no further checks run.
      if (p.ValidationError != null && !p.ValidationError.IsOld)
        return;
      if (p.GetBitFields().IsEmpty())
      {
        IdentityFieldConverter.Validate(p);
        return;
      }
      
      var bf = p.GetBitFields().First();
      
      var bfc = bf.BaseModelClass;
      // Bytes that cannot be decoded mark the bit field itself, and validation still goes on to
      // the parameter value.
      if (bf.HasValue)
        try { FromBitFieldValue(bfc, bf.Value); }
        catch (Exception ex)
        {
          ValidationError.Set(bf, ex.Message);
        }
      if (p.HasValue)
      {
        // An encoding failure marks the parameter and returns, so no range check runs on a value
        // that cannot be written.
        try { ToBitFieldValue(bfc, p.UntypedValue); }
        catch (Exception ex)
        {
          ValidationError.Set(p, ex.Message);
          return;
        }

        // Only double and int parameters get a min/max check; bool and other types stop after the
        // encode test.
        if (p is IParameter<double>)
          CheckMinMax((p as IParameter<double>));
        if (p is IParameter<int>)
          CheckMinMax((p as IParameter<int>));
      }
    }
    
    public static void CheckMinMax(IParameter<double> p)
    {
      CheckMinMax(p, IsInBitFieldRange);
    }
    
    public static void CheckMinMax(IParameter<int> p)
    {
      CheckMinMax(p, IsInBitFieldRange);
    }
    
    private static void CheckMinMax<T>(IParameter<T> p, Func<IBitFieldClass, T, bool> inBfRange) where T : IComparable<T>
    {
      Func<T, T> map = x => x;
      
      // The mapping applies only when the model class has exactly one field and the first field is
      // a bit field.
      if (p.ModelClass.Fields.IsSingle() && p.Fields.Any() && p.Fields[0] is IBitField)
      {
        var bfc = (((IBitField)p.Fields[0]).ModelClass);
        // Each limit is written and read back through the bit field so it is compared at the
        // field's resolution; if a limit of 0.333 could only be held as 0.3, then a value of 0.3
        // passes. Limits outside the field's range, failed conversions and results of another type
        // stay unchanged.
        map = x =>
        {
          // inBfRange runs outside the try, so a format it does not support throws out of
          // CheckMinMax and Validate.
          if (!inBfRange(bfc, x)) return x;
          try
          {
            var ro = FromBitFieldValue(bfc, ToBitFieldValue(bfc, x));
            if (ro is T) return (T)ro;
          }
          catch (Exception)
          {
            // ignored
          }
          return x;
        };
      }
      
      var pmc = p.ModelClass;
      var val = p.Value;
      // User-configured values raise an Alarm, others only a Warning.
      var type = p.UserConfigured ? ValidationErrorType.Alarm : ValidationErrorType.Warning;
      foreach (var minVal in pmc.GetMinValue<T>().Map(map))
      {
        if (val.CompareTo(minVal) < 0)
          ValidationError.Set(p, string.Format("Value {0} is out of range. Min value is {1}", val, minVal), type);
      }

      foreach (var maxVal in pmc.GetMaxValue<T>().Map(map))
      {
        if (val.CompareTo(maxVal) > 0)
          ValidationError.Set(p, string.Format("Value {0} is out of range. Max value is {1}", val, maxVal), type);
      }
    }
    
    /// <summary>
    /// Fixed-point style formats use the bit field's own double limits, and integer formats derive
    /// their limits from the bit length; any other format throws ArgumentException.
    /// </summary>
    private static bool IsInBitFieldRange(IBitFieldClassBase bfc, double value)
    {
      double min, max;
      switch (bfc.Format)
      {
        case DataFormat.SignedFixedPoint:
        case DataFormat.UnsignedFixedPoint:
        case DataFormat.SignedFixedPointZ:
        case DataFormat.UnsignedFixedPointZ:
        case DataFormat.Linear:
        case DataFormat.Direct:
        case DataFormat.VoutLinearSigned:
        case DataFormat.VoutLinearUnsigned:
        case DataFormat.Pid:
          min = bfc.DoubleMinValue;
          max = bfc.DoubleMaxValue;
          break;
        case DataFormat.SignedInteger:
          min = Conversion.SignedIntegerMin(bfc.Length);
          max = Conversion.SignedIntegerMax(bfc.Length);
          break;
        case DataFormat.UnsignedInteger:
          min = Conversion.UnsignedIntegerMin;
          max = Conversion.UnsignedIntegerMax(bfc.Length);
          break;
        default:
          throw new ArgumentException(string.Format("Unsupported format {0} for double", bfc.Format));
      }
      return (min <= value && value <= max);
    }
    
    private static bool IsInBitFieldRange(IBitFieldClassBase bfc, int value)
    {
      int min, max;
      switch (bfc.Format)
      {
        case DataFormat.SignedInteger:
          min = Conversion.SignedIntegerMin(bfc.Length);
          max = Conversion.SignedIntegerMax(bfc.Length);
          break;
        case DataFormat.UnsignedInteger:
          min = Conversion.UnsignedIntegerMin;
          max = Conversion.UnsignedIntegerMax(bfc.Length);
          break;
        case DataFormat.Enum:
          // Enum limits are the smallest and largest defined values, each converted to uint and
          // cast to int; an empty enum list makes Min throw InvalidOperationException.
          var values = bfc.BitFieldEnums.Select(en => (int)Conv.ToUInt32(en.Value)).ToList();
          min = values.Min();
          max = values.Max();
          break;
        default:
          throw new ArgumentException(string.Format("Unsupported format {0} for int", bfc.Format));
      }
      return min <= value && value <= max;
    }

    /// <summary>
    /// Fixed-point style formats and Enum unbox directly, so the object must hold exactly a double
    /// or an int, while the integer formats go through Convert.ToInt32 and accept other numeric
    /// types.
    /// </summary>
    public static byte[] ToBitFieldValue(IBitFieldClassBase bfc, object value)
    {
      switch (bfc.Format)
      {
        case DataFormat.SignedFixedPoint:
        case DataFormat.UnsignedFixedPoint:
        case DataFormat.SignedFixedPointZ:
        case DataFormat.UnsignedFixedPointZ:
        case DataFormat.Linear:
        case DataFormat.Direct:
        case DataFormat.VoutLinearSigned:
        case DataFormat.VoutLinearUnsigned:
        case DataFormat.Pid:
          return bfc.FromDoubleValue((double) value);
        case DataFormat.Flag:
          return new[] {(byte) ((bool) value ? 1 : 0)};
        case DataFormat.Enum:
          return Conversion.Enum((int) value, bfc.Length);
        case DataFormat.SignedInteger:
          return Conversion.SignedInteger(Convert.ToInt32(value), bfc.Length);
        case DataFormat.UnsignedInteger:
          return Conversion.UnsignedInteger(Convert.ToInt32(value), bfc.Length);
      }
      throw new ArgumentException(string.Format("Unsupported format {0}", bfc.Format));
    }

    /// <summary>
    /// Decodes bytes into a boxed value whose type depends on the format; unsupported formats throw
    /// ArgumentException.
    /// </summary>
    public static object FromBitFieldValue(IBitFieldClassBase bfc, byte[] data)
    {
      switch (bfc.Format)
      {
        case DataFormat.SignedFixedPoint:
        case DataFormat.UnsignedFixedPoint:
        case DataFormat.SignedFixedPointZ:
        case DataFormat.UnsignedFixedPointZ:
        case DataFormat.Linear:
        case DataFormat.Direct:
        case DataFormat.VoutLinearSigned:
        case DataFormat.VoutLinearUnsigned:
        case DataFormat.Pid:
          return bfc.ToDoubleValue(data);
        case DataFormat.Flag:
          // Only a first byte of exactly 1 reads as true; any other byte is false, and an empty
          // array throws.
          return data[0] == 1;
        case DataFormat.Enum:
          return Conversion.Enum(data);
        case DataFormat.UnsignedInteger:
          return Conversion.UnsignedInteger(data);
        case DataFormat.SignedInteger:
          return Conversion.SignedInteger(data, bfc.Length);
      }
      throw new ArgumentException(string.Format("Unsupported format {0}", bfc.Format));
    }
    
    /// <summary>
    /// Determines whether validation errors of the given model class should be propagated.
    /// If false the parent property should be marked as having error but the actual <seealso cref="ValidationError"/>
    /// has to be loaded by the user interface.
    /// The currently loaded modelclass has to be checked for validtion errors and the descendants will be then
    /// asked if their error may be propagated.
    /// </summary>
    public bool ShouldPropagateValidationError(string modelClassName)
    {
      // Answers true for every name, including null.
      return true;
    }
  }
}
