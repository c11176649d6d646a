using Calvalin.E3.Model.Base.Interface;
using Calvalin.E3.Model.Model.Interfaces;

namespace Calvalin.E3.Model.Meta.Interfaces
{
    /// <summary>
    /// A rail group type that belongs to a product.
    /// </summary>
    public interface IRailGroupClass: IModelClassElement
    {
        /// <summary>
        /// Who owns/sponsors this rail group class. This should be the most specific owner, e.g. for GEN1 ZilkerlLabs
        /// the owner reported here should be ZilkerLabs and for GEN1 TPS the owner should be TPS53676.
        /// Do not use this for product related checks. The names of parameters need to be consistent
        /// over all products, if a parameter from one product appears in another one, do not use them
        /// to display different things.
        /// 
        /// The sole purpose of this is to detect definitions/fragments which work on parameters in a vendor
        /// specific manner.
        /// </summary>
        IProduct Product { get; }

        /// <summary>
        /// Creates an instance of a rail group. The instance will not contain all potentially options,
        /// e.g. it's parameters will only assume their default values and not be converted to fields.
        /// </summary>
        IRailGroup CreateInstance(IModel context);
    }
}
