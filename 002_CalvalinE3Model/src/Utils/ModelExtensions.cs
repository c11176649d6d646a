/*
 * Extension methods on IModel that flatten rail groups and loads into rails, devices and load
 * inputs, and build power totals and connectivity checks on those flattened sequences. Input power
 * comes from the supplies' own current and voltage, while output power pairs each load input's
 * current with the voltage of the rail feeding it. Dissipation totals sum one named parameter
 * across all rails. The flattening helpers are lazy LINQ queries, so each call re-reads the
 * current model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
	public static class ModelExtensions
	{
		public static Maybe<IConnection> FindConnection(this IModel model, ConnectionType type, string clsName)
		{
			return model.Connections.MaybeFirst(conn => type.Equals(conn.ModelClass.Type) && clsName.Equals(conn.ModelClass.Name));
		}

		public static double GetPin(this IModel model)
		{
			// Each supply adds IOUT × VOUT, so 2 A at 12 V plus 1 A at 5 V gives 24 + 5 = 29.
			return model.Supplies.Sum(s => s.GetFirstOrDefaultValue<double>("IOUT") * s.GetFirstOrDefaultValue<double>("VOUT"));
		}

		public static double GetPout(this IModel model)
		{
			var ret = 0.0;
			foreach (var li in model.GetLoadInputs())
			{
				var iin = li.GetFirstOrDefaultValue<double>("IIN");
				// The voltage is taken from the rail powering this load input, not from the input
				// itself; if there is no rail source or it lacks LOAD_VOUT, this load adds iin × 0
				// = 0.
				var voutOpt = li.GetPowerSource<IRail>()
					.Bind(r => r.FindParameter<double>(FunctionTypes.OutputVoltageFunction, "LOAD_VOUT"))
					.Map(p => p.Value);
				var vout = voutOpt.FromMaybe(0);

				ret += iin*vout;
			}
			return ret;
		}

		public static double GetModulePowerDissipation(this IModel model)
		{
			return model.GetPowerDissipation("MODULE_POWER_DISSIPATION");
		}

		public static double GetPcbPowerDissipation(this IModel model)
		{
			return model.GetPowerDissipation("PCB_POWER_DISSIPATION");
		}

		private static double GetPowerDissipation(this IModel model, String pName)
		{
			return model.GetRails().Sum(rail =>
			{
				// Dissipation values are read from the output-voltage function of each rail; rails
				// without the parameter add 0.
				var p = rail.FindParameter<double>(FunctionTypes.OutputVoltageFunction, pName);
				return p.Map(pp => pp.Value).FromMaybe(0.0);
			});
		}

		public static bool IsAllConnected(this IModel model)
		{
			// Rails appear both as sources and as sinks, so each rail must be fed by a supply or
			// rail and must itself feed a rail or load input.
			var froms = model.Supplies.Cast<IConnectable>().Concat(model.GetRails()).ToList();
			var tos = model.GetRails().Cast<IConnectable>().Concat(model.GetLoadInputs()).ToList();
			// A model with no sources or no sinks counts as not connected; otherwise every sink
			// needs a power source and every source needs at least one power sink.
			return froms.Any() && tos.Any() &&
			       tos.All(t => froms.Any(f => f.IsSourceFor(t, ConnectionType.Power))) &&
			       froms.All(f => tos.Any(t => f.IsSourceFor(t, ConnectionType.Power)));
		}

		public static bool DoesAllRailsSupportFunction(this IModel model, IFunctionType type, int version)
		{
			// With no rails, All returns true.
			return model.GetRails().All(r => r.SupportsFunction(type, version));
		}

		public static IEnumerable<IRail> GetPols(this IModel m)
		{
			return m.GetRails().Where(r => r.ConnectableType.Equals(ConnectableType.POL));
		}

		public static IEnumerable<IRail> GetIbcs(this IModel m)
		{
			return m.GetRails().Where(r => r.ConnectableType.Equals(ConnectableType.IBC));
		}

		public static IEnumerable<IRail> GetPims(this IModel m)
		{
			return m.GetRails().Where(r => r.ConnectableType.Equals(ConnectableType.PIM));
		}

		public static IEnumerable<IDevice> GetDevices(this IModel m)
		{
			return m.RailGroups.SelectMany(rg => rg.Devices);
		}

		public static IEnumerable<IRail> GetRails(this IModel m)
		{
			return m.RailGroups.SelectMany(rg => rg.Rails);
		}

		public static IEnumerable<ILoadInput> GetLoadInputs(this IModel m)
		{
			return m.Loads.SelectMany(l => l.LoadInputs);
		}
	}
}
