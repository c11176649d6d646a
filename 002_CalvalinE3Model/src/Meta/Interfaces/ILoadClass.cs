/*
 * Describes a load type: its template, and composites of input groups, power consolidation
 * schemes, input filter settings, packages and filter device families. It has settable power-up
 * and power-down sequences, each mapping a string key to a list of strings. It matches by name and
 * creates load instances.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    public interface ILoadClass : IModelClassElement
    {
        ILoadTemplate LoadTemplate { get; }

        IClassComposite<ILoadInputGroupClass> LoadInputGroupClasses { get; }

        IClassComposite<IPowerConsolidationSchemeClass> PowerConsolidationSchemeClasses { get; }

        IClassComposite<IInputFilterSettingClass> InputFilterSettingClasses { get; }

        IClassComposite<ILoadPackageClass> LoadPackageClasses { get; }

        IClassComposite<ILoadFilterDeviceFamilyClass> LoadFilterDeviceFamilyClasses { get; }

        IDictionary<string, List<string>> DomainPowerUpSequence { get; set; }

        IDictionary<string, List<string>> DomainPowerDownSequence { get; set; }

        bool IsMatch(string name);

        ILoad CreateInstance(IModel context);
    }
}
