/*
 * A device family class with a settable id and device name list that creates family instances.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
	public interface ILoadFilterDeviceFamilyClass : IModelClassElement<ILoadFilterDeviceFamily>
	{
		int Id { get; set; }

		IEnumerable<string> Devices { get; set; }

		ILoadFilterDeviceFamily CreateInstance(IModel context);
	}
}
