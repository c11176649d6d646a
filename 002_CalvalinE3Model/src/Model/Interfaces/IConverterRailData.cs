using Calvalin.E3.Model.Meta.Interfaces;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Converter view of a rail: its functions, phases, group and Vout pinstrap.
    /// </summary>
    public interface IConverterRailData
    {
        /// <summary>
        /// The class that describes this rail.
        /// </summary>
        IRailClass ModelClass { get; }

        /// <summary>
        /// The functions on this rail.
        /// </summary>
        IEnumerable<IConverterRailFunctionData> RailFunctions { get; }
        /// <summary>
        /// The phases of this rail.
        /// </summary>
        IEnumerable<IConverterPhaseData> Phases { get; }
        /// <summary>
        /// The rail group this rail belongs to.
        /// </summary>
        IConverterRailGroupData RailGroup { get; }

        /// <summary>
        /// Selects the pinstrap setting that decides the Vout command. This interface is normally used as part of the PinStrapHandler and should not be set manually.
        /// Extension methods exist to update dependent registers and parameters through the PinStrapHandler, please use those instead.
        /// </summary>
        void SetVsetPinStrapSetting(IPinStrapSetting setting);

        /// <summary>
        /// This dynamically calculates the given pinstrap setting but does not take into account (by design) pinstrap overriding. The method
        /// does not handle division by zero sensibly, but rather throws a <see cref="System.DivideByZeroException"/>.
        /// </summary>
        IPinStrapSetting GetVsetPinStrapSetting();

        /// <summary>
        /// The pinstrap settings that can decide Vout.
        /// </summary>
        IEnumerable<IPinStrapSetting> GetVsetPinStrapSettings();

        /// <summary>
        /// Signifies that this rail has had a pinstrap setting applied to decide the Vout command.
        /// </summary>
        bool VsetPinStrapEnabled();

        /// <summary>
        /// Highest current the rail can supply.
        /// </summary>
        double GetMaxCurrent();

        /// <summary>
        /// True when the rail spans more than one device.
        /// </summary>
        bool IsMultiDevice { get; }

        /// <summary>
        /// True when the rail's phases share current (cell devices, or more than one device).
        /// </summary>
        bool IsCurrentSharing();

        /// <summary>
        /// Number of phases on the rail.
        /// </summary>
        int GetNumberOfPhases();
    }
}
