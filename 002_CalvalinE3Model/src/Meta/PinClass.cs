/*
 * Meta-model element carrying only a pin Id string.
 */
using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Meta
{
	public class PinClass : ModelClassElement, IPinClass
	{
		public PinClass(IModelClass root) : base(root)
		{
		}

		public string Id { get; set; }
	}
}
