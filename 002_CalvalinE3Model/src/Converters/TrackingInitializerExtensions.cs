/*
 * Extension methods keep tracking state in step when phases or rail functions are added or
 * removed. Each event first wraps the model objects in converter data views. It then refreshes the
 * slave delays from the master rail function. After that, it relocks and recomputes the parallel
 * rise and fall times across the system function.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Converters
{
	internal static class TrackingInitializerExtensions
	{
		public static void PhaseAdded ( this IRailFunction rf, IPhase rp, Boolean useDelayFallTimes )
		{
			// The wrapper gives access to IsMaster and SystemFunction, which the locking and delay
			// steps below rely on.
			var crf = new ConverterRailFunctionData(
				rf,
				new ConverterBehaviorConstructor() );

			rf.SetParameterValue( "USE_DELAY_FALL_TIMES", useDelayFallTimes );

			// Only the master's delay fields stay editable; slaves get their delays derived from
			// the master.
			rf.GetParameter( "TON_DELAY" ).Value.LocksFields = !crf.IsMaster();
			rf.GetParameter( "TOFF_DELAY" ).Value.LocksFields = !crf.IsMaster();

			// Without a system function there is no master to derive from, so the slave delay step
			// is skipped.
			if ( crf.SystemFunction != null )
			{
				IsSlaveConverter.SetSlaveDelays( crf.SystemFunction.RailFunctions.FirstOrDefault(f => f.IsMaster()) );
			}

			RiseFallTrackingConverter.LockParallelRiseFallTime( crf.SystemFunction );
			RiseFallTrackingConverter.SetParallelRiseFallTime( crf.SystemFunction );
		}

		public static void PhaseRemoved ( this IRailFunction rf, IPhase rp )
		{
			var crf = new ConverterRailFunctionData(
				rf,
				new ConverterBehaviorConstructor() );

			if ( crf.SystemFunction != null )
			{
				IsSlaveConverter.SetSlaveDelays( crf.SystemFunction.RailFunctions.FirstOrDefault(f => f.IsMaster()) );
			}

			RiseFallTrackingConverter.LockParallelRiseFallTime( crf.SystemFunction );
			RiseFallTrackingConverter.SetParallelRiseFallTime( crf.SystemFunction );
		}

		public static void RailFunctionAdded ( this ISystemFunction systemFunction, IRailFunction railFunction )
		{
			// The list position decides the role, so this must run after the rail function has
			// been inserted.
			Int32 index = systemFunction.RailFunctions.IndexOf( railFunction );

			var csf = new ConverterSystemFunctionData(
				systemFunction,
				new ConverterBehaviorConstructor() );

			var crf = new ConverterRailFunctionData(
				railFunction,
				new ConverterBehaviorConstructor() );

			// The first rail function in the system function is the master; every later one is a
			// slave.
			var isSlave = index != 0;

			// IS_SLAVE is written before delays and locks are recomputed, so those steps see the
			// new role.
			crf.SetParameterValue( "IS_SLAVE", isSlave );

			IsSlaveConverter.SetSlaveDelays( csf.RailFunctions.FirstOrDefault(f => f.IsMaster()) );

			RiseFallTrackingConverter.LockParallelRiseFallTime( csf );
			RiseFallTrackingConverter.SetParallelRiseFallTime( csf );

			crf.SetLock( !crf.IsMaster(), "TON_DELAY",
																		"TOFF_DELAY" );
		}

		public static void RailFunctionRemove ( this ISystemFunction systemFunction, IRailFunction railFunction )
		{
			// Clearing the removed rail's master flag comes before SetMasterIfNeeded and before
			// the wrappers are built, so the delay refresh uses the remaining rail functions'
			// master.
			railFunction.SetIsMaster( false );
			systemFunction.SetMasterIfNeeded();

			var csf = new ConverterSystemFunctionData(
				systemFunction,
				new ConverterBehaviorConstructor() );

			var crf = new ConverterRailFunctionData(
				railFunction,
				new ConverterBehaviorConstructor() );

			IsSlaveConverter.SetSlaveDelays( csf.RailFunctions.FirstOrDefault( f => f.IsMaster() ) );

			RiseFallTrackingConverter.LockParallelRiseFallTime( csf );
			RiseFallTrackingConverter.SetParallelRiseFallTime( csf );

			// The removed rail function no longer tracks, so all four timing fields are unlocked.
			crf.SetLock( false, "TON_DELAY",
														"TOFF_DELAY",
														"TON_RISE",
														"TOFF_FALL" );
		}
	}
}
