/*
 * Finds a bit field's phase through its ancestor register, or nothing without one.
 */
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils {
	public static class BitFieldExtensions {
		public static Maybe<IPhase> FindPhase(this IBitField bf) {
			return bf.GetAncestor<IRegister>()
				.Bind(r => r.FindPhase());
		}
	}
}
