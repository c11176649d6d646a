using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System.Collections.Generic;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A rail function type: its parameters, initializers, validators and the matching system
    /// function class.
    /// </summary>
    public interface IRailFunctionClass : IModelClassElement
    {
        /// <summary>
        /// Owner used to detect vendor-specific handling; do not use it for product checks.
        /// </summary>
        IProduct Product { get; }

        IClassComposite<IParameterClass> ParameterClasses { get; }

        /// <summary>
        /// Creates an instance of a rail function based on this class. The instance
        /// will not contain all the fields of it's parameters (all fields will 
        /// be missing). Also all parameters will not be available. Also
        /// all child classes (field classes, parameter classes, parameter enum classes)
        /// will not be available by name.
        /// </summary>        
        IRailFunction CreateInstance(IModel context);

        /// <summary>
        /// Together with Version, this is what IRailClass.SupportsFunction checks.
        /// </summary>
        IFunctionType Type { get; }
        /// <summary>
        /// Checks by name whether ParameterClasses contains the parameter.
        /// </summary>
        bool SupportsParameter(string parameterName);

        /// <summary>
        /// Run to set up a new rail function instance.
        /// </summary>
        IEnumerable<IRailFunctionInitializer> RailFunctionInitializers { get; }
        /// <summary>
        /// Run to check a rail function instance.
        /// </summary>
        IEnumerable<IRailFunctionValidator> RailFunctionValidators { get; }
        IEnumerable<ISystemFunctionInitializer> SystemFunctionInitializers { get; }

        /// <summary>
        /// Retrieves the model class for the corresponding SystemFunction
        /// </summary>
        ISystemFunctionClass SystemFunctionClass { get; }

        /// <summary>
        /// Paired with Type when checking for support.
        /// </summary>
        int Version { get; }
    }
}
