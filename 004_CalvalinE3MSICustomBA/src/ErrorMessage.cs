using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Calvalin.E3.MSI.CustomBA
{
    /// <summary>
    /// Returns the custom error messages.
    /// </summary>
    public static class ErrorMessage
    {
        /// <summary>
        /// GetErrorMessage(ErrorType) throws KeyNotFoundException for any ErrorType not listed
        /// here.
        /// </summary>
        private static readonly Dictionary<ErrorType, Int32> ErrorCodes = new Dictionary<ErrorType, Int32> { { ErrorType.Success, 0x0000 }, { ErrorType.InstallUserExit, 0x642 }, { ErrorType.ProductVersionInstall, 0x666 } };

        public static string GetErrorMessage(ErrorType errorType)
        {
            return GetErrorMessage(ErrorCodes[errorType]);
        }

        public static string GetErrorMessage(int statusCode)
        {
            // The Win32 message is looked up from the low 16 bits only, while the full code is
            // still shown in hex.
            const int bitmask = 0xffff; // bitmask for last two bytes
            int trimmedStatusCode = statusCode & bitmask; // Truncate status code to last two bytes
            // Example: 0x80070642 becomes 0x642, and the text reads "0x80070642 - " followed by
            // the message for 0x642.
            return $"0x{Convert.ToString(statusCode, 16)} - {new Win32Exception(trimmedStatusCode).Message}";
        }
    }
}
