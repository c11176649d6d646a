/*
 * Converts in both directions between an enum-valued control method parameter and five single-byte
 * bit fields. ToFields writes a fixed bit pattern for each enum value and leaves the fields
 * untouched for CUSTOM. FromFields reads the bits back, treating missing fields as zero, and picks
 * an enum value by priority. Its choice goes through TrySet, which falls back to CUSTOM or unsets
 * the parameter when the parameter lacks that enum value.
 */
using Calvalin.Util;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using System;
using System.Linq;

namespace Calvalin.E3.Model.Converters
{
    internal class EnableDisableControlMethodConverter : IParameterBidirectionalConverter
    {
        public void ToFields(IConverterParameterData parameter)
        {
            // A null value removes the bit field instead of writing zero; a non-null value is
            // written as a one-element byte array.
            Action<string, byte?> setBf = (name, value) =>
            {
                if (value != null)
                {
                    parameter.SetBitFieldValue(name, new[] {value.Value});
                }
                else
                {
                    parameter.UnsetBitFieldValue(name);
                }
            };

            // Only the last argument, the RC logic, may be null, so modes without an RC pin remove
            // ON_OFF_CONFIG_INTEGRATION rather than setting it.
            Action<byte, byte, byte, byte, byte?> setAll = (
                controlPinResponse, busResponse, powerControl, rcEnable, rcLogic) =>
            {
                setBf("CONTROL_PIN_RESPONSE", controlPinResponse);
                setBf("BUS_RESPONSE", busResponse);
                setBf("POWER_CONTROL", powerControl);
                setBf("REMOTE_CTRL_PIN_ENABLED", rcEnable);
                setBf("ON_OFF_CONFIG_INTEGRATION", rcLogic);
            };

            if (parameter.IsEnumValue("CUSTOM"))
            {
                // Custom settings, don't mess with bit fields
                return;
            }

            if (parameter.IsEnumValue("CTRL_PIN"))
            {
                // For example, CTRL_PIN writes 1, 0, 1 and 0 and removes the integration field.
                setAll(1, 0, 1, 0, null);
            }
            else if (parameter.IsEnumValue("RC_PIN"))
            {
                setAll(0, 0, 1, 1, 1);
            }
            else if (parameter.IsEnumValue("CTRL_OR_RC_PIN"))
            {
                setAll(1, 0, 1, 1, 0);
            }
            else if (parameter.IsEnumValue("CTRL_AND_RC_PIN"))
            {
                setAll(1, 0, 1, 1, 1);
            }
            else if (parameter.IsEnumValue("PMBUS"))
            {
                setAll(0, 1, 1, 0, null);
            }
            else if (parameter.IsEnumValue("CTRL_PIN_AND_PMBUS"))
            {
                setAll(1, 1, 1, 0, null);
            }
            else if (parameter.IsEnumValue("ENABLED_ALWAYS"))
            {
                setAll(0, 0, 0, 0, null);
            }
            else
            {
                // Any other enum value throws before a single field has been changed.
                throw new ArgumentException($"Unsupported parameter value  {parameter.TextualValue}");
            }
        }

        public void FromFields(IConverterParameterData parameter)
        {
            // Reads the first byte of the first bit field with this name; a missing field, a
            // missing value or an empty array all give false, and any nonzero byte gives true.
            Func<string, bool> getBit = name =>
                parameter
                    .GetBitFields(name)
                    .MaybeFirst()
                    .Bind(bf => bf.MValue)
                    .Bind(arr => arr.MaybeFirst())
                    .Map(b => b != 0)
                    .FromMaybe(false);

            bool controlPinResponse = getBit("CONTROL_PIN_RESPONSE");
            bool busResponse = getBit("BUS_RESPONSE");
            bool powerControl = getBit("POWER_CONTROL");
            bool remoteCtrlPinEnabled = getBit("REMOTE_CTRL_PIN_ENABLED");
            bool onOffConfigIntegration = getBit("ON_OFF_CONFIG_INTEGRATION");

            // The branch order sets priority: power control off beats everything, then bus
            // response, then RC pin, then control pin. For example, bits 1, 0, 1, 1, 0 from
            // CTRL_OR_RC_PIN skip both bus branches and reach the RC-and-control branch, giving
            // CTRL_OR_RC_PIN back. CTRL_PIN_AND_PMBUS is used only if the model class lists it,
            // otherwise CUSTOM.
            if (!powerControl)
            {
                // Not including power control
                TrySet(parameter, "ENABLED_ALWAYS");
            }
            else if (busResponse && controlPinResponse)
            {
                // Both ctrl pin and PMBus response enabled
                TrySet(parameter,
                    parameter.ModelClass.ParameterEnums.Any(e => "CTRL_PIN_AND_PMBUS".Equals(e.Name))
                        ? "CTRL_PIN_AND_PMBUS"
                        : "CUSTOM");
            }
            else if (busResponse)
            {
                // Only PMBus enabled
                TrySet(parameter, "PMBUS");
            }
            else if (remoteCtrlPinEnabled && controlPinResponse)
            {
                // Both ctrl pin and RC pin enabled
                TrySet(parameter, onOffConfigIntegration? "CTRL_AND_RC_PIN" : "CTRL_OR_RC_PIN");
            }
            else if (remoteCtrlPinEnabled)
            {
                // Only RC pin enabled
                TrySet(parameter, "RC_PIN");
            }
            else if (controlPinResponse)
            {
                // Only Ctrl pin enabled
                TrySet(parameter, "CTRL_PIN");
            }
            else
            {
                // Some weird setting, this will have to be customized using the enum
                parameter.Unset();
            }
        }

        private static void TrySet(IConverterParameterData parameter, string name)
        {
            // Sets the value only when the parameter has it, and reports whether it did; it never
            // unsets anything itself.
            bool TrySetOrUnset(string name1)
            {
                if (parameter.HasEnum(name1))
                {
                    parameter.SetEnumValue(name1);
                    return true;
                }

                return false;
            }

            // If the requested value is not available, CUSTOM is tried next, and the parameter is
            // unset if that is unavailable too.
            if (!TrySetOrUnset(name))
            {
                // When CUSTOM was the value that just failed, trying it again would fail the same
                // way, so the parameter is unset at once.
                if ("CUSTOM".Equals(name))
                {
                    // No settings will work
                    parameter.Unset();
                }
                else if (!TrySetOrUnset("CUSTOM"))
                {
                    parameter.Unset();
                }
            }
        }
    }
}
