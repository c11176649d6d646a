/*
 * Models a pin-strap setting: a main strap value with its unit, an optional low strap and slave
 * strap, a result value, and lists of register and parameter defaults. Equality and hashing use
 * only the main strap, its unit and, where present, the low strap and its unit. Display names fall
 * back to formatted values when no explicit name is set.
 */
using System;
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
  public class PinStrapSetting : IPinStrapSetting
  {
    /// <summary>
    /// Name, the value fields, the slave strap and both default lists are not compared. Low strap
    /// values are skipped only when neither side has one.
    /// </summary>
    private bool Equals(IPinStrapSetting other)
    {
      if (!Strap.Equals(other.Strap) || !string.Equals(StrapUnit, other.StrapUnit))
        return false;
      if (!HasLowStrap && !other.HasLowStrap)
        return true;
      if (LowStrap.Equals(other.LowStrap))
        return string.Equals(LowStrapUnit, other.LowStrapUnit);
      return false;
    }

    public override int GetHashCode()
    {
      // The low strap terms are included only when HasLowStrap is set, so a setting without one
      // hashes by its main strap and unit alone.
      return Strap.GetHashCode() * 397 ^ (StrapUnit != null ? StrapUnit.GetHashCode() : 0) ^ (HasLowStrap ? LowStrap.GetHashCode() * 107 ^ (LowStrapUnit != null ? LowStrapUnit.GetHashCode() : 0) : 0);
    }

    public string Name { get; set; }

    public double Strap { get; set; }

    public string StrapUnit { get; set; }

    public bool HasSlaveStrap { get; set; }

    public double SlaveStrap { get; set; }

    public string SlaveStrapUnit { get; set; }

    public bool HasLowStrap { get; set; }

    public double LowStrap { get; set; }

    public string LowStrapUnit { get; set; }

    public string ValueName { get; set; }

    public bool HasValue { get; set; }

    public bool ValueIsDynamic { get; set; }

    public double Value { get; set; }

    public string Unit { get; set; }

    public int SettingsScheme { get; set; }

    public IReadOnlyList<IPinStrapRegisterDefault> RegisterDefaults => RegDefaults;

    /// <summary>
    /// Callers fill this public list directly, and RegisterDefaults exposes the same list
    /// read-only.
    /// </summary>
    public List<IPinStrapRegisterDefault> RegDefaults = new List<IPinStrapRegisterDefault>();

    public IReadOnlyList<IPinStrapParameterDefault> ParameterDefaults => ParDefaults;

    public List<IPinStrapParameterDefault> ParDefaults = new List<IPinStrapParameterDefault>();

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (ReferenceEquals(this, obj))
        return true;
      if (obj.GetType() != this.GetType())
        return false;
      // Because of the exact GetType check above, a subclass instance never equals a base
      // instance.
      return Equals((IPinStrapSetting) (PinStrapSetting) obj);
    }

    public string GetStrapName()
    {
      // Name replaces only the main part, and the low strap is still appended. For example, Strap
      // 0 with an infinite LowStrap gives "SHORTED/OPEN".
      string str = Name ?? FormatStrap(Strap, StrapUnit);
      if (!HasLowStrap)
        return str ?? "";
      return str + "/" + FormatStrap(LowStrap, LowStrapUnit);
    }

    public string GetValueName()
    {
      // For example, Value 1.2 with Unit "V" gives "1.2 V", with the number formatted in the
      // current culture.
      return ValueName ?? string.Format("{0} {1}", Value, Unit);
    }

    private static string FormatStrap(double strap, string unit)
    {
      // Either infinity is treated as an open pin and exactly zero as shorted. Otherwise, 10 with
      // "kOhm" gives "10 kOhm".
      if (double.IsInfinity(strap))
        return "OPEN";
      if (0.0.Equals(strap))
        return "SHORTED";
      return string.Format("{0} {1}", strap, unit);
    }
  }
}
