/*
 * Finds device register data whose model class name and address both equal the given ones.
 */
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils {
	public static class ConverterDeviceDataExtensions {
		public static Maybe<IConverterRegisterData> FindRegister(this IConverterDeviceData d, string rName, IRegisterAddress addr) {
			return d.Registers.MaybeFirst(r => r.ModelClass.Name.Equals(rName) && r.Address.Equals(addr));
		}
	}
}
