/*
 * Converts between a double parameter and its bit fields through a scale held in a sibling double
 * field whose model class name starts with "SCALE". ToFields divides the parameter by each nonzero
 * scale value before encoding; FromFields multiplies the decoded bit field value back by the
 * scale.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using System;
using System.Diagnostics.Contracts;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
	internal class ParameterScaleConverter : IParameterBidirectionalConverter
	{
		public void ToFields( IConverterParameterData parameter )
		{
			foreach (var field in parameter.GetFields<double>().Where(f => f.ModelClassName.StartsWith("SCALE") ) )
			{
				// Zero scales are filtered out so the division below cannot divide by zero; for
				// example, parameter 2.5 with scale 0.5 encodes 5.0.
				foreach (var realValue in field.MValue.Filter(v => Math.Abs(v) > 0) )
				{
					foreach( var bitField in parameter.GetBitFields() )
					{
						bitField.Value = bitField.ModelClass.FromDoubleValue( parameter.Cast<double>().Value / realValue );
					}
				}
			}
		}

		public void FromFields( IConverterParameterData parameter )
		{
			foreach ( var field in parameter.GetFields<double>().Where( f => f.ModelClassName.StartsWith( "SCALE" ) ) )
			{
				foreach ( var bitField in parameter.GetBitFields() )
				{
					parameter.Cast<double>().Value = field.Value * bitField.ModelClass.ToDoubleValue( bitField.Value );
				}
			}
		}
	}
}
