/*
 * Converts the Ton delay like the default converter, then refreshes the tracking slave delays. It
 * also sets a slave's Ton delay from the master's, shifted by acceleration offsets and clamped to
 * the rail's limits.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
	internal class TonDelayTrackingConverter : IParameterBidirectionalConverter, IParameterValidator, ISlaveTonDelaySetter
	{

		public void ToFields( IConverterParameterData parameter )
		{
			DefaultConverter.Instance.ToFields( parameter );

			IsSlaveConverter.SetSlaveDelays( parameter );
		}

		public void FromFields( IConverterParameterData parameter )
		{
			DefaultConverter.Instance.FromFields( parameter );

			IsSlaveConverter.SetSlaveDelays( parameter );
		}

		public void Validate ( IParameter p )
		{
			DefaultConverter.Instance.Validate( p );
		}

		public void SetTonDelay ( IConverterParameterData p, IConverterRailFunctionData mrf, IConverterRailFunctionData rf, double masterTonDelay )
		{
			// Computes master delay plus master TaccNeg minus this rail's TaccPos, then clamps it
			// to [min, max]: master 5, TaccNeg 1, TaccPos 2 gives 4, kept if within limits.
			p.Cast<double>().Value = Math.Min( Math.Max( rf.GetTonDelayMin(), masterTonDelay + mrf.GetTaccNeg() - rf.GetTaccPos() ), rf.GetTonDelayMax() );
		}
	}
}
