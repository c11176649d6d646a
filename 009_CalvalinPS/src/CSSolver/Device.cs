using Calvalin.PS.Interfaces;

namespace Calvalin.PS.CSSolver
{
    /// <summary>
    /// Solver-side data for one rail; Dp is in 48ths of a period and Efficiency is a 0..1 fraction.
    /// </summary>
    public class Device : IDevice
    {
        #region Public Properties

        #region IDevice

        public double Vout { get; private set; }
        public double Iout { get; private set; }
        public double Dp { get; private set; }
        public double Efficiency { get; private set; }
        public int[] Resolutions { get; }
        public int NumCurrentSharingDevices { get; private set; }
        public CurrentSharingMode CurrentSharingMode { get; private set; }
        public bool IsCentered { get; private set; }
        public bool IsFixed { get; }

        #endregion

        #endregion

        #region Constructor

        /// <param name="vout">V</param>
        /// <param name="iout">A</param>
        /// <param name="dp">48th of a switching period</param>
        /// <param name="efficiency">0..1</param>
        /// <param name="isFixed">If set to true the algorithm doesn't optimize the offsets of this Device (it treats this device as one phase device)</param>
        public Device(double vout, double iout, double dp, double efficiency, int[] resolutions, int numOfCurrentSharingDevices = 1, CurrentSharingMode currentSharingMode = CurrentSharingMode.Rounding, bool isCentered = false, bool isFixed = false)
        {
            IsCentered = isCentered;
            Vout = vout;
            Iout = iout;
            Dp = dp;
            Efficiency = efficiency;
            Resolutions = resolutions;
            NumCurrentSharingDevices = numOfCurrentSharingDevices;
            CurrentSharingMode = currentSharingMode;
            IsFixed = isFixed;
        }

        #endregion
    }
}
