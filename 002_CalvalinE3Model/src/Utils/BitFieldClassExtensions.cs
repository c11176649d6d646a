/*
 * Looks up a bit-field class's enum entries by name or by numeric value, and tells whether it is
 * hidden from its ancestor register class.
 */
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
namespace Calvalin.E3.Model.Utils {
	public static class BitFieldClassExtensions {
		public static Maybe<IBitFieldEnum> GetEnum(this IBitFieldClass bfc, string name) {
			return bfc.BitFieldEnums.MaybeFirst(e => name.Equals(e.Name));
		}

		public static Maybe<IBitFieldEnum> GetEnum(this IBitFieldClass bfc, int val) {
			return bfc.BitFieldEnums.MaybeFirst(e => Conv.ToUInt32(e.Value) == val);
		}

		public static bool IsHidden(this IBitFieldClass bfc) {
			// With no ancestor register class, the result is false.
			return bfc.GetAncestor<IRegisterClass>().Map(rc => rc.IsHidden).FromMaybe(false);
		}


	}
}
