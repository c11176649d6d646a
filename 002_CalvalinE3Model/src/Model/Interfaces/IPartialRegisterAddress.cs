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
        /// True when no rule here contradicts the other address: every rule here whose type and
        /// key the other address also has is equal to it.
        /// </summary>
        bool IsSubsetOf(IRegisterAddressBase other);
    }
}
