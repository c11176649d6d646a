namespace Calvalin.E3.Model
{
    // Attribute keys: types used only as the key of an element's attribute store
    // (IModelElementBase.Get/Set/Has/Remove). The value type is given beside them at each call.

    /// <summary>Default value of a parameter class or value field class.</summary>
    public interface IDefaultValue { }

    /// <summary>Lowest allowed value of a parameter class or value field class.</summary>
    public interface IMinValue { }

    /// <summary>Highest allowed value of a parameter class or value field class.</summary>
    public interface IMaxValue { }

    /// <summary>The value read from the device's RAM for a register or bit field.</summary>
    public interface IRamValue { }

    /// <summary>The coefficients read from the device's RAM for a bit field.</summary>
    public interface ICoefficientsRamValue { }

    /// <summary>Flag on a device: its output voltage pin strap is disabled.</summary>
    public interface IOutputVoltagePinStrapDisabled { }

    /// <summary>Flag on a device: its output voltage is locked to the pin strap.</summary>
    public interface IOutputVoltagePinStrapLock { }

    /// <summary>Flag on a parameter: it is locked because a pin strap sets it.</summary>
    public interface IParameterLockedByPinStrap { }

    /// <summary>Flag on a load read from an older file and put on the generic load template.</summary>
    public interface ILegacyLoad { }

    /// <summary>Flag on a rail function whose delay fall times another initializer handles.</summary>
    public interface IDelayFallTimesHandler { }

    /// <summary>The master rail function of a system function.</summary>
    public interface IMasterRail { }
}
