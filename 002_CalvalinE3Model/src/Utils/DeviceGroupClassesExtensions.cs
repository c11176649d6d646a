/*
 * Maps a part and package to a device group id.
 */
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils {
	public static class DeviceGroupClassesExtensions {
		public static int GetDeviceGroupId(this IEnumerable<ILoadFilterDeviceFamilyClass> loadFilterDeviceFamilyClasses, string part, string package) {
			// Materialized once because the list is searched twice.
			var l = loadFilterDeviceFamilyClasses.ToList();
			// A class listing "part-package" exactly wins over one listing only the part; e.g.
			// part "X", package "Y" first seeks "X-Y", then "X"; with neither, -1 results.
			return l.Where(c => c.Devices.Any(d => d.Equals(part + "-" + package)))
				.MaybeFirst()
				.Coalesce(l.Where(c => c.Devices.Any(d => d.Equals(part))).MaybeFirst())
				.Map(c => c.Id).FirstOr(-1);
		}
	}
}
