/*
 * Describes a class of load inputs. Each instance holds socket and parameter child classes, plus
 * ordered lists of precondition strings for power-up and power-down sequences. It decides which
 * named inputs belong to it, either by name or by a pattern. It builds concrete `LoadInput`
 * objects through a single instance template.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
  public class LoadInputClass : ModelClassElement, ILoadInputClass
  {
    private readonly ClassComposite<ILoadInputClass, ISocketClass> _socketClasses;
    private readonly ClassComposite<ILoadInputClass, ILoadParameterClass> _parameterClasses;
    /// <summary>
    /// Pattern tested by `IsOfClass`; null, empty or whitespace means match by name instead.
    /// </summary>
    private readonly string _classMatch;

    public IList<string> PowerUpSequencePreConditions { get; }
    public IList<string> PowerDownSequencePreConditions { get; }

    public LoadInputClass([NotNull] IModelClass root, [NotNull] string classMatch) : base(root)
    {
      _socketClasses = new ClassComposite<ILoadInputClass, ISocketClass>(this);
      _parameterClasses = new ClassComposite<ILoadInputClass, ILoadParameterClass>(this);
      PowerUpSequencePreConditions = new List<string>();
      PowerDownSequencePreConditions = new List<string>();
      _classMatch = classMatch;
    }

    public IClassComposite<ILoadParameterClass> ParameterClasses => _parameterClasses;

    public ILoadInput CreateInstance(IModel context)
    {
      return new LoadInput(context, this);
    }

    /// <summary>
    /// With no pattern, the names must be equal ignoring case. Otherwise the regex may match
    /// anywhere in `name`, because it is not anchored: the pattern "IN" accepts "VIN1".
    /// </summary>
    public bool IsOfClass([NotNull] string name)
    {
      if (string.IsNullOrWhiteSpace(_classMatch))
      {
        return Name.ToLower().Equals(name.ToLower());
      }

      var regex = new Regex(_classMatch);
      return regex.Match(name).Success;
    }

    public IClassComposite<ISocketClass> SocketClasses => _socketClasses;

    /// <summary>
    /// Yields exactly one template, which creates instances through `CreateInstance`.
    /// </summary>
    public IEnumerable<IInstanceTemplate<ILoadInput>> GetInstanceTemplates()
    {
      yield return
        new SimpleInstanceTemplate<ILoadInputClass, ILoadInput>(this,
          CreateInstance);
    }
  }
}
