/*
 * Writes an up-limit voltage parameter into its fields. For MASTER, every double field goes to its
 * maximum. Otherwise VOUT receives the master rail function's VOUT, scaled by a percentage.
 */
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	internal class UplimitVoltageConverter : IParameterToFieldsConverter
	{
		public void ToFields(IConverterParameterData p)
		{
			if ("MASTER".Equals(p.GetEnumValue()))
			{
				foreach (var f in p.GetFields<double>())
				{
					f.Value = f.MaxValue;
				}
			}
			else
			{
				p.SetFieldValue("VOUT", GetVout(p));
			}
		}

		private static double GetVout(IConverterParameterData parameter)
		{
			var mrf = parameter.RailFunction?.SystemFunction?.RailFunctions.FirstOrDefault(rf => rf.IsMaster());
			if (mrf == null)
				return 0;

			var vout = mrf.GetFirstOrDefaultValue<double>("VOUT");
			// SCALE is a percentage: a VOUT of 3.3 with SCALE 110 gives 3.63. Without a master,
			// the result is 0.
			var scale = parameter.RailFunction.GetFirstOrDefaultValue<double>("SCALE") / 100.0;
			return vout * scale;
		}
	}
}
