/*
 * Event data carrying the info of a device model that has been added.
 */
using System;
using Calvalin.E3.Model.Library.Interfaces;

namespace Calvalin.E3.Model.Library.Events
{
	public class DeviceModelAddedEventArgs : EventArgs
	{
		public readonly IDeviceModelInfo Info;

		internal DeviceModelAddedEventArgs(IDeviceModelInfo info)
		{
			Info = info;
		}
	}
}
