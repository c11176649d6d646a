/*
 * Describes one system function in the meta model. The constructor copies Name, FriendlyName and
 * Description from the function type, so a null function type throws. The class stores the
 * sequencing-control class and an initializer that can be set later. It creates SystemFunction
 * instances directly or through a single instance template.
 */
using System.Collections.Generic;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using ISystemFunctionInitializer = Calvalin.E3.Model.Converters.Interface.ISystemFunctionInitializer;

namespace Calvalin.E3.Model.Meta
{

	public class SystemFunctionClass: ModelClassElement, ISystemFunctionClass
	{
		public SystemFunctionClass(IModelClass root, IFunctionType functionType,
		                           ISequencingControlClass sequencingControlClass) : base(root)
		{
			FunctionType = functionType;
			// These assignments overwrite the names inherited from ModelClassElement, so later
			// changes to the function type are not reflected here.
			Name = FunctionType.Name;
			FriendlyName = FunctionType.FriendlyName;
			Description = FunctionType.Description;
			SequencingControlClass = sequencingControlClass;
		}

		#region implementation of IModelClassElement<out ISystemFunction>

		public ISystemFunction CreateInstance(IModel context) => new SystemFunction(context, this);

		public ISequencingControlClass SequencingControlClass { get; }

		#endregion


		#region implementation of ISystemFunctionClass

		public IFunctionType FunctionType { get; private set; }

		public ISystemFunctionInitializer SystemFunctionInitializer { get; set; }

		/// <summary>
		/// Yields exactly one template, and that template uses CreateInstance to build each
		/// instance.
		/// </summary>
		public IEnumerable<IInstanceTemplate<ISystemFunction>> GetInstanceTemplates()
		{
			yield return new SimpleInstanceTemplate<ISystemFunctionClass, ISystemFunction>(this, CreateInstance);
		}

		#endregion


	}
}
