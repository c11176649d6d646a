/*
 * Describes a memory block by its Base and Size and owns the register classes it contains. Its
 * single instance template calls CreateInstance to build a MemoryBlock bound to this class within
 * a given model context.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Model;

namespace Calvalin.E3.Model.Meta
{
	public class MemoryBlockClass : ModelClassElement, IMemoryBlockClass
	{
		/// <summary>
		/// Register classes of this block, held in a composite whose owner is this class.
		/// </summary>
		private readonly ClassComposite<MemoryBlockClass, IMemoryRegisterClass> _registerClasses;


		public ushort Base { get; set; }

		public ushort Size { get; set; }

		public MemoryBlockClass(IModelClass root)
			: base(root)
		{
			_registerClasses = new ClassComposite<MemoryBlockClass, IMemoryRegisterClass>(this);
		}

		public IClassComposite<IMemoryRegisterClass> RegisterClasses => _registerClasses;

		public IMemoryBlock CreateInstance(IModel context)
		{
			return new MemoryBlock(context, this);
		}

		public IEnumerable<IInstanceTemplate<IMemoryBlock>> GetInstanceTemplates()
		{
			yield return new SimpleInstanceTemplate<IMemoryBlockClass, IMemoryBlock>(this, CreateInstance);
		}

	}
}
