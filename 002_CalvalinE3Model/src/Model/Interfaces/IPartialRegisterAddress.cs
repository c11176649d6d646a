using Calvalin.E3.Model.Meta.Interfaces;

namespace Calvalin.E3.Model.Model.Interfaces
{
    /// <summary>
    /// Address with only some rules set; Compose adds those of another address.
    /// </summary>
    public interface IPartialRegisterAddress : IRegisterAddressBase
    {
        IPartialRegisterAddress Compose(IPartialRegisterAddress other);

        /// <summary>
        /// Builds a full address once all the rules needed by rac are known.
        /// </summary>
        IRegisterAddress MakeRegisterAddress(IRegisterAddressClass rac);

        /// <summary>
        /// True when every rule here is also in the other address.
        /// </summary>
        bool IsSubsetOf(IRegisterAddressBase other);
    }
}
