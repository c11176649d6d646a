/*
 * Describes a supply class with socket child classes and a fixed set of value fields. The
 * constructor registers these fields: VOUT_MIN, VOUT (default 48.0), VOUT_MAX, IOUT_MAX (default
 * 10.0) and IOUT (default 0.0). `CreateInstance` builds a `Supply` bound to this class.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
  internal class SupplyClass : ModelClassElement, ISupplyClass
  {
    private readonly ClassComposite<ISupplyClass, ISocketClass> _socketClasses;

    public IClassComposite<IValueFieldClass> ValueFieldClasses { get; private set; }

    public SupplyClass(IModelClass root)
      : base(root)
    {
      _socketClasses = new ClassComposite<ISupplyClass, ISocketClass>(this);
      ValueFieldClasses = new ClassComposite<ISupplyClass, IValueFieldClass>(this);
      // VOUT_MIN and VOUT_MAX are added without a default value.
      AddValueFieldClass("VOUT_MIN", "Vout Min");      
      AddValueFieldClass("VOUT", "Vout", 48.0);      
      AddValueFieldClass("VOUT_MAX", "Vout Max");
      AddValueFieldClass("IOUT_MAX", "Iout Max", 10.0);
      AddValueFieldClass("IOUT", "Iout", 0.0);
    }

    public Model.Interfaces.ISupply CreateInstance(Model.Interfaces.IModel context)
    {
      return new Model.Supply(context, this);
    }

    public IClassComposite<ISocketClass> SocketClasses
    {
      get { return _socketClasses; }
    }

    private void AddValueFieldClass(string name, string friendlyName)
    {
      ValueFieldClasses.Add(new ValueFieldClass<double>(Root, name, friendlyName));
    }

    /// <summary>
    /// Stores the given default on the new field under `IDefaultValue` before adding the field to
    /// the composite.
    /// </summary>
    private void AddValueFieldClass<T>(string name, string friendlyName, T defaultValue)
    {
      var valueField = new ValueFieldClass<double>(Root, name, friendlyName);
      valueField.Set<IDefaultValue, T>(defaultValue);
      ValueFieldClasses.Add(valueField);
    }
  }
}
