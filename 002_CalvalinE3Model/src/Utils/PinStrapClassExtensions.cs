using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    public static class PinStrapClassExtensions
    {
        /// <summary>
        /// The setting of this pin strap that a slave device takes for the given setting: the one
        /// whose strap is the given setting's slave strap, in the same unit. Empty when the setting
        /// has no slave strap or no setting matches it.
        /// </summary>
        public static Maybe<IPinStrapSetting> FindSlaveSetting(this IPinStrapClass psc, IPinStrapSetting setting)
        {
            if (!setting.HasSlaveStrap)
                return default(Maybe<IPinStrapSetting>);
            return psc.Settings.MaybeFirst(s => s.Strap.IsClose(setting.SlaveStrap) && s.StrapUnit == setting.SlaveStrapUnit);
        }
    }
}
