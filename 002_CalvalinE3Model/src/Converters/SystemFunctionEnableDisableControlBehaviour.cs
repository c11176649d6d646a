using System;
using System.ComponentModel;
using System.Linq;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Api;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
	/// <summary>
	/// This behaviour gets attached to the first RF in a system function.
	/// Whenever the METHOD and/or CONTROL_PIN_POLARITY fields of that first RF is updated,
	/// the new value is copied over to every other RF in the same system function.
	/// 
	/// In case the EN_CTRLRF of the first RF is updated, the source of the connection is copied
	/// to the other RFs EN_CTRLRF.
	/// </summary>
	internal class SystemFunctionEnableDisableControlBehaviour : IModelAttributeKeyNoUndo, IDisposable
	{
		/// <summary>
		/// Only the first RF of a system function pushes values; this instance may be attached to
		/// any RF, so the handlers check position at event time rather than at construction.
		/// </summary>
		private readonly IRailFunction _railFunction;
		private bool _isDisposed;

		public SystemFunctionEnableDisableControlBehaviour(IRailFunction rf)
		{
			_railFunction = rf;

			foreach (var p in _railFunction.GetParameter<int>("METHOD"))
			{
				p.PropertyChanged += ParameterOnPropertyChanged;
			}

			foreach (var p in _railFunction.GetParameter<int>("CONTROL_PIN_POLARITY"))
			{
				p.PropertyChanged += ParameterOnPropertyChanged;
			}

			foreach (var s in _railFunction.GetDeviceCtrlSockets())
			{
				s.PropertyChanged += SocketOnPropertyChanged;
			}
		}

		/// <summary>
		/// Reacts only to "Value" changes of METHOD or CONTROL_PIN_POLARITY and copies the changed
		/// parameter's class name from this RF to every later RF.
		/// </summary>
		private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			if (!"Value".Equals(args.PropertyName))
				return;

			var parameter = sender as IParameter<int>;
			if (parameter == null)
				return;

			var sf = _railFunction.SystemFunction;
			if (sf == null)
				return;

			// Is this the first RF.?
			if (sf.RailFunctions.IndexOf(_railFunction) != 0)
				return;

			foreach (var rf in sf.RailFunctions.Skip(1))
			{
				// Targets get UserConfiguredValue from the master's MValue, so each copy goes
				// through the target's own user-value path.
				Copy<int>(_railFunction, rf, parameter.ModelClass.Name);
			}
		}

		private static void Copy<T>(IRailFunction mrf, IRailFunction rf, string name)
		{
			foreach (var masterParam in mrf.GetParameter<T>(name))
			{
				foreach (var target in rf.GetParameter<T>(name))
				{
					target.UserConfiguredValue = masterParam.MValue;
				}
			}
		}

		/// <summary>
		/// Mirrors the first device control socket's connection onto every socket of the other RFs;
		/// with no connection on the first, all of theirs are disconnected.
		/// </summary>
		private void SocketOnPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			if (!"Connection".Equals(args.PropertyName))
				return;

			var sf = _railFunction.SystemFunction;
			if (sf == null)
				return;

			// Is this the first RF.?
			if (sf.RailFunctions.IndexOf(_railFunction) != 0)
				return;

			// Only the first socket of this RF is looked at, even when it has several.
			var first = _railFunction.GetDeviceCtrlSockets().MaybeFirst();
			var firstCon = first.Bind(s => s.Connection);

			if (firstCon.HasValue)
			{
				// Connect the rest..
				foreach (var sock in sf.RailFunctions.Skip(1).SelectMany(rf => rf.GetDeviceCtrlSockets()))
				{
					ModelApi.Connect(firstCon.Value, sock);
				}
			}
			else
			{
				// .. else disconnect the rest
				foreach (var sock in sf.RailFunctions.Skip(1).SelectMany(rf => rf.GetDeviceCtrlSockets()))
				{
					ModelApi.Disconnect(sock);
				}
			}
		}

		/// <summary>
		/// Unsubscribes from the same parameters and sockets looked up at construction; a second
		/// call does nothing.
		/// </summary>
		public void Dispose()
		{
			if (_isDisposed)
				return;
			_isDisposed = true;

			foreach (var p in _railFunction.GetParameter<int>("METHOD"))
			{
				p.PropertyChanged -= ParameterOnPropertyChanged;
			}

			foreach (var p in _railFunction.GetParameter<int>("CONTROL_PIN_POLARITY"))
			{
				p.PropertyChanged -= ParameterOnPropertyChanged;
			}

			foreach (var s in _railFunction.GetDeviceCtrlSockets())
			{
				s.PropertyChanged -= SocketOnPropertyChanged;
			}
		}
	}
}
