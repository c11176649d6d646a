using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A rail type, with its functions, pinstrap classes and value fields.
    /// </summary>
    public interface IRailClass : IConnectableClass, IValueFieldContainerClass
    {
        /// <summary>
        /// Who owns/sponsors this rail class. This should be the most specific owner, e.g. for GEN1K ZilkerlLabs
        /// the owner reported here should be ZilkerLabs and for GEN1K TPS the owner should be TPS53676.
        /// Do not use this for product related checks. The names of parameters need to be consistent
        /// over all products, if a parameter from one product appears in another one, do not use them
        /// to display different things.
        /// 
        /// The sole purpose of this is to detect definitions/fragments which work on parameters in a vendor
        /// specific manner.
        /// </summary>
        IProduct Product { get; }
        /// <summary>
        /// The functions that this rail can carry; see SupportsFunction.
        /// </summary>
        IClassComposite<IRailFunctionClass> RailFunctionClasses { get; }
        /// <summary>
        /// Pinstrap definitions that can apply to rails of this class.
        /// </summary>
        IClassComposite<IPinStrapClass> PinStrapClasses { get; }

        /// <summary>
        /// Creates an instance of a rail. The instance will not contain all potentially options,
        /// e.g. it's parameters will only assume their default values and not be converted to fields.
        /// 
        /// Function instances will not be created either. The only instance that will exist here is the
        /// default SYSTEM_SETTINGS instance.
        /// </summary>
        IRail CreateInstance(IModel context);

        /// <summary>
        /// Checks if a rail has a function of the specified type and version.
        /// </summary>
        /// <param name="type">The function type.</param>
        /// <param name="version">The function version.</param>
        /// <returns>If the rail supports the specified function and version type.</returns>
        bool SupportsFunction(IFunctionType type, int version);
    }
}
