/*
 * Reacts to rail function and phase events for pin-strap based tracking. Slaves get IS_SLAVE set,
 * locked voltage and delay fields, and their Vset pin strap pointed at the tracking strap. After
 * each change it refreshes slave delays from the master when one exists. It also relocks and
 * recomputes the parallel rise and fall times. Handlers with empty bodies need no action for this
 * scheme.
 */
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
	internal class TrackingPinstrapInitializer : IRailFunctionInitializer, ISystemFunctionInitializer, IRailFunctionValidator
	{
		public void RailFunctionAdded ( ISystemFunction sf, IRailFunction rf )
		{
			// Index 0 is the master; any other position makes the rail function a slave.
			var index = sf.RailFunctions.IndexOf( rf );
			var isSlave = index != 0;

			rf.SetParameterValue( "IS_SLAVE", isSlave );

			// Slaves cannot change their Vset pin strap, voltage limit, Vout or delays, since
			// these follow the master.
			rf.LockVsetPinStrap( isSlave );

			rf.SetLock( isSlave, "UPLIMIT_VOLTAGE",
			"VOUT",
			"TON_DELAY",
			"TOFF_DELAY" );

			if (!rf.IsMaster())
			{
				var csf = new ConverterRailFunctionData(
					rf,
					new ConverterBehaviorConstructor() );

				// May be null when the rail has no phase or device yet.
				IPinStrapSetting trackingPinStrap = GetTrackingPinStrapSetting( csf );
				rf.SetVsetPinStrapSetting( trackingPinStrap );
			}

			var csf2 = new ConverterSystemFunctionData(
				sf,
				new ConverterBehaviorConstructor() );

			// Any is checked first because First throws InvalidOperationException when no rail
			// function is master.
			if (sf.RailFunctions.Any(rf0 => rf0.IsMaster() ) )
			{
				IsSlaveConverter.SetSlaveDelays( csf2.RailFunctions.First( rf0 => rf0.IsMaster() ) );
			}

			RiseFallTrackingConverter.LockParallelRiseFallTime( csf2 );
			RiseFallTrackingConverter.SetParallelRiseFallTime( csf2 );
		}

		public void RailFunctionMoved ( ISystemFunction sf, IRailFunction rf )
		{
		}

		public void RemovingRailFunction ( ISystemFunction sf, IRailFunction rf )
		{
		}

		public void RailFunctionRemoved ( ISystemFunction sf, IRailFunction rf )
		{
			// The removed rail function leaves tracking, so its master flag and pin-strap lock are
			// cleared before a new master is chosen for the remainder.
			rf.SetIsMaster( false );
			rf.LockVsetPinStrap( false );

			if (!rf.IsMaster())
			{
				rf.SetVsetPinStrapSetting( null ); // Revert to default Vset value
			}

			sf.SetMasterIfNeeded();

			var csf = new ConverterSystemFunctionData( sf, new ConverterBehaviorConstructor() );

			if ( csf.RailFunctions.Any( rf0 => rf0.IsMaster() ) )
			{
				IsSlaveConverter.SetSlaveDelays( csf.RailFunctions.First( rf0 => rf0.IsMaster() ) );
			}

			RiseFallTrackingConverter.LockParallelRiseFallTime( csf );
			RiseFallTrackingConverter.SetParallelRiseFallTime( csf );
		}

		public void RailFunctionAdded ( IRail rail, IRailFunction rf )
		{
		}

		public void RemovingRailFunction ( IRail rail, IRailFunction rf )
		{
		}

		public void RailFunctionRemoved ( IRail rail, IRailFunction rf )
		{
		}

		public void PhaseAdded(IRail rail, IRailFunction railFunction, IPhase phase)
		{
			// Adding a phase always turns on delay-fall timing for this rail function.
			railFunction.SetParameterValue( "USE_DELAY_FALL_TIMES", true );
			var crf = new ConverterRailFunctionData( railFunction, new ConverterBehaviorConstructor() );

			// The tracking pin strap is applied only when the rail function is attached to a
			// parent.
			if(railFunction.Parent != null)
			{
				rail.SetVsetPinStrapSetting( GetTrackingPinStrapSetting( crf ) );
			}

			if (crf.SystemFunction != null)
			{
				if(crf.SystemFunction.RailFunctions.Any( r => r.IsMaster() ) )
				{
					IsSlaveConverter.SetSlaveDelays( crf.SystemFunction.RailFunctions.First( r => r.IsMaster() ) );
				}
			}

			RiseFallTrackingConverter.LockParallelRiseFallTime( crf.SystemFunction );
			RiseFallTrackingConverter.SetParallelRiseFallTime( crf.SystemFunction );
		}

		public void RemovingPhase ( IRail rail, IRailFunction railFunction, IPhase phase )
		{
		}

		public void PhaseRemoved(IRail rail, IRailFunction railFunction, IPhase phase)
		{
			var crf = new ConverterRailFunctionData( railFunction, new ConverterBehaviorConstructor() );

			if ( crf.SystemFunction != null )
			{
				if ( crf.SystemFunction.RailFunctions.Any( r => r.IsMaster() ) )
				{
					IsSlaveConverter.SetSlaveDelays( crf.SystemFunction.RailFunctions.First( r => r.IsMaster() ) );
				}
			}

			RiseFallTrackingConverter.LockParallelRiseFallTime( crf.SystemFunction );
			RiseFallTrackingConverter.SetParallelRiseFallTime( crf.SystemFunction );
		}

		/// <summary>
		/// Returns null when the rail, its first phase or that phase's device is missing. Otherwise
		/// it returns the first Vset pin strap setting that is dynamic with a positive Strap, or
		/// null if none matches.
		/// </summary>
		public static IPinStrapSetting GetTrackingPinStrapSetting(IConverterRailFunctionData rf)
		{
			if ( rf.Rail == null )
			{
				return null;
			}

			var firstPhase = rf.Rail.Phases.FirstOrDefault();
			if(firstPhase == null)
			{
				return null;
			}
			if ( firstPhase.Device == null )
			{
				return null;
			}
			return rf.Rail.GetVsetPinStrapSettings().FirstOrDefault(ps => ps.ValueIsDynamic && ps.Strap > 0);
		}

		public void Validate ( IRailFunction rf )
		{
			// Validation is delegated entirely to TrackingValidator.
			TrackingValidator.Validate( rf );
		}
	}
}
