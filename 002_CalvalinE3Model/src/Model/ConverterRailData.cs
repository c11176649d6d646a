/*
 * Wraps a rail as a read view for converter behaviour code. It hands out fresh wrappers for the
 * rail's functions, phases and group, and each wrapper carries the same behaviour constructor. The
 * collections are lazy Select queries, so every enumeration builds new wrapper objects; compare
 * them by the wrapped element, not by wrapper identity.
 */
using Calvalin.Util;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Model
{
    public class ConverterRailData : IConverterRailData
    {
        private readonly IRail _rail;
        private readonly IConverterBehaviorConstructor _behaviorConstructor;

        public ConverterRailData(IRail rail, IConverterBehaviorConstructor behaviorConstructor)
        {
            _rail = rail;
            _behaviorConstructor = behaviorConstructor;
        }

        public IRailClass ModelClass => _rail.ModelClass;

        public IEnumerable<IConverterRailFunctionData> RailFunctions => _rail.RailFunctions.Select((IRailFunction r) => new ConverterRailFunctionData(r, _behaviorConstructor));

        public IEnumerable<IConverterPhaseData> Phases => _rail.Phases.Select((IPhase r) => new ConverterPhaseData(r, _behaviorConstructor));

        /// <summary>
        /// The nearest IRailGroup ancestor is read with Value, so the rail is expected to sit
        /// inside a rail group.
        /// </summary>
        public IConverterRailGroupData RailGroup => new ConverterRailGroupData(_rail.GetAncestor<IRailGroup>().Value, _behaviorConstructor);

        public double GetMaxCurrent() => _rail.GetMaxCurrent();

        public IPinStrapSetting GetVsetPinStrapSetting()
        {
            return _rail.GetVsetPinStrapSetting().ToObject();
        }

        public IEnumerable<IPinStrapSetting> GetVsetPinStrapSettings()
        {
            return _rail.GetVsetPinStrapSettings();
        }

        public void SetVsetPinStrapSetting(IPinStrapSetting setting)
        {
            _rail.SetVsetPinStrapSetting(setting);
        }

        /// <summary>
        /// Enabled means a current Vset pin strap setting exists; the list of available settings is
        /// not consulted.
        /// </summary>
        public bool VsetPinStrapEnabled()
        {
            return GetVsetPinStrapSetting() != null;
        }

        public bool IsMultiDevice => _rail.IsMultiDevice();

        public bool IsCurrentSharing() => _rail.IsCurrentSharing();

        public int GetNumberOfPhases()
        {
            return _rail.GetNumberOfPhases();
        }
    }
}
