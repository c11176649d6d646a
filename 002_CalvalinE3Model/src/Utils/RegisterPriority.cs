using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Used to configure the write order and recovery write order of registers. 
    /// Lowest value is sent first.  
    /// To not use it pass 0 for low,  and for high use the position of the register as "Byte_Normal_Write_Op" (due to backward compatibility issues).
    /// </summary>  
    public class RegisterPriority : IRegisterPriority
    {
        /// <summary>
        /// Low defaults to 0, the value for not using it. Because it is signed, it can also go
        /// below that default.
        /// </summary>
        public RegisterPriority( ushort high,  short low = 0)
        {
            High = high;
            Low = low;
        }

        public ushort High { get ; }
        public short Low { get; }        
    }
}
