/*
 * Event data carrying the info of a device model that has been removed.
 */
using System;
using Calvalin.E3.Model.Library.Interfaces;

namespace Calvalin.E3.Model.Library.Events
{
	public class DeviceModelRemovedEventArgs : EventArgs
	{
		public readonly IDeviceModelInfo Info;

		internal DeviceModelRemovedEventArgs(IDeviceModelInfo info)
		{
			Info = info;
		}
	}
}
