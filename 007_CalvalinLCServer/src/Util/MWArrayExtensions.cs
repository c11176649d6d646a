/*
 * Reads MATLAB arrays as .NET values by casting them to the numeric or logical array type, which
 * throws when the array is of another kind; GetArrayDouble returns an empty array for empty input.
 */
using MathWorks.MATLAB.NET.Arrays;

namespace Calvalin.LC.Server.Util
{
    public static class MWArrayExtensions
    {
        public static double[] GetArrayDouble(this MWArray array)
        {
            return array.IsEmpty ? new double[0] : (double[])((MWNumericArray) array).ToVector(MWArrayComponent.Real);
        }

        public static int GetScalarInt(this MWArray array)
        {
            return ((MWNumericArray) array).ToScalarInteger();
        }

        public static double GetScalarDouble(this MWArray array)
        {
            return ((MWNumericArray) array).ToScalarDouble();
        }

        public static bool GetScalarBool(this MWArray array)
        {
            // Only the first element is read.
            return ((MWLogicalArray) array).ToVector()[0];
        }
    }
}
