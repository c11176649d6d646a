using Calvalin.Util;

namespace Calvalin.E3.Model.Model.Interfaces
{
    // Phase data can't be modified by the Converter or GUI
    public interface IConverterPhaseData
    {
        /// <summary>
        /// The device that owns this phase.
        /// </summary>
        IConverterDeviceData Device { get; }
        /// <summary>
        /// Empty when the name or type does not match.
        /// </summary>
        Maybe<T> GetValue<T>(string name);
        /// <summary>
        /// Empty when no register with that name exists.
        /// </summary>
        Maybe<IConverterRegisterData> FindRegister(string rName);
    }
}
