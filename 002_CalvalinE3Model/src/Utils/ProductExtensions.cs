using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.Util;

// ReSharper disable RedundantUsingDirective - needed for the doc comments only
using Calvalin.E3.Model.Model;

namespace Calvalin.E3.Model.Utils
{
    /// <summary>
    /// Convenience methods using only products.
    /// </summary>
    public static class ProductExtensions
    {
        /// <summary>
        /// Determines whether the rail class of <paramref name="product"/> supports the <paramref name="ft"/>.
        /// </summary>
        /// <param name="product">Construct.</param>
        /// <param name="ft">Function type.</param>
        /// <returns><c>true</c> if supports the given function type, <c>false</c> otherwise.</returns>
        public static bool SupportsFunction(this IProduct product, IFunctionType ft)
        {
            return product.RailClass.SupportsFunction(ft, 0);
        }

        /// <summary>
        /// Determines whether the rail class of <paramref name="product"/> supports the <paramref name="ft"/>.
        /// </summary>
        /// <param name="product">Construct.</param>
        /// <param name="ft">Function type.</param>
        /// <param name="version">Version number.</param>
        /// <returns><c>true</c> if supports the given function type, <c>false</c> otherwise.</returns>
        public static bool SupportsFunction(this IProduct product, IFunctionType ft, int version)
        {
            return product.RailClass.SupportsFunction(ft, version);
        }

        /// <summary>
        /// Determines whether the device class of <param name="p"/> is Analog.
        /// </summary>
        /// <param name="p">Construct.</param>
        /// <returns><c>true</c> if the device class of <param name="p"/> is Analog, <c>false</c> otherwise.</returns>
        /// <seealso cref="DeviceClassExtensions.IsAnalog(IDeviceClass)" />
        public static bool IsAnalog(this IProduct p)
        {
            return p.DeviceClass.IsAnalog();
        }

        /// <summary>
        /// Gets the value of the Boolean SupportsCellDevices.
        /// </summary>
        /// <returns>Whether the raiClassName supports Cell Devices</returns>
        public static bool GetSupportsCellDevices(this IProduct prod)
        {
            // Cell device support is read from the current sharing function class, not from a flag
            // on the product.
            var currShareClassName = prod.GetCurrentSharingClass();

            var cellDevicesParamClass = currShareClassName
                .Bind(rfc => rfc.FindParameterClass("NUMBER_OF_CELL_DEVICES"));

            // True only when that class defines a NUMBER_OF_CELL_DEVICES parameter, whatever its
            // value.
            return cellDevicesParamClass.Any();
        }

        /// <summary>
        /// Gets the value of the MAX_NUMBER_OF_PARALLEL_DEVICES of the profileMap from the System Configuration.
        /// </summary>
        /// <returns>The Max number of parallel devices</returns>
        public static int GetMaxNumberOfParallelDevices(this IProduct prod)
        {
            var currShareClassName = prod.GetCurrentSharingClass();

            // Without a current sharing class the product runs alone, so the result is 1; with one
            // but no usable default value it is 7.
            return currShareClassName.Map(rfc =>
                rfc.FindParameterClass("MAX_NUMBER_OF_PARALLEL_DEVICES")
                    .Bind(pc => pc.GetDefaultValue<int>())
                    .FromMaybe(7))
                .FromMaybe(1);
        }

        /// <summary>
        /// Gets the value of the MIN_NUMBER_OF_PARALLEL_DEVICES of the profileMap from the System Configuration.
        /// </summary>
        /// <returns>The Min number of parallel devices</returns>
        public static int GetMinNumberOfParallelDevices(this IProduct prod)
        {
            var currShareClassName = prod.GetCurrentSharingClass();

            // Read from the minimum of NUMBER_OF_PARALLEL_DEVICES, and 1 when the class or the
            // value is absent.
            return currShareClassName.Map(rfc =>
                    rfc.FindParameterClass("NUMBER_OF_PARALLEL_DEVICES")
                        .Bind(pc => pc.GetMinValue<int>())
                        .FromMaybe(1))
                .FromMaybe(1);
        }

        /// <summary>
        /// Gets the value of the MAX_NUMBER_OF_CELL_DEVICES of the profileMap from the System Configuration.
        /// </summary>
        /// <returns>The Max number of Cell devices</returns>
        public static int GetMaxNumberOfCellDevices(this IProduct prod)
        {
            var currShareClassName = prod.GetCurrentSharingClass();
            // 0 when there is no current sharing class; 5 when the class exists but
            // NUMBER_OF_CELL_DEVICES has no maximum.
            return currShareClassName.Map(rfc =>
                rfc.FindParameterClass("NUMBER_OF_CELL_DEVICES")
                    .Bind(pc => pc.GetMaxValue<int>())
                    .FromMaybe(5))
                .FromMaybe(0);
        }

        /// <summary>
        /// Gets the value of the NUMBER_OF_CELL_DEVICES of the current Rail Class from the System Configuration.
        /// </summary>
        /// <returns>The Min number of Cell devices</returns>
        public static int GetMinNumberOfCellDevices(this IProduct prod)
        {
            var currShareClassName = prod.GetCurrentSharingClass();

            // Unlike the other counts, a present class with no minimum also falls back to 0.
            return currShareClassName.Bind(rfc =>
                rfc.FindParameterClass("NUMBER_OF_CELL_DEVICES")
                    .Bind(pc => pc.GetMinValue<int>())
            ).FromMaybe(0);
        }

        /// <summary>
        /// Takes the first rail function class of the current sharing type; later ones of that type
        /// are ignored.
        /// </summary>
        private static Maybe<IRailFunctionClass> GetCurrentSharingClass(this IProduct prod)
        {
            return prod.RailClass.RailFunctionClasses.MaybeFirst(rfc => rfc.Type == FunctionTypes.CurrentSharingFunction);
        }

        /// <summary>
        /// Gets the friendly name of the product
        /// </summary>
        /// <returns> The product name</returns>
        public static string GetFriendlyName(this IProductInfoBase p)
        {
            // Product types with no case here keep an empty ending, so the name is just the
            // family.
            var ending = "";

            switch (p.Type)
            {
                case ProductType.PointOfLoad:
                    ending = " Digital Point of Load Regulator";
                    break;
                case ProductType.AnalogPointOfLoad:
                    ending = " Analog Point of Load Regulator";
                    break;
                case ProductType.GenericPointOfLoad:
                    ending = " Point of Load Regulator";
                    break;
                case ProductType.DigitalIntermediateBusConverter:
                    ending = " Digital Fully Regulated Advanced Bus Converter";
                    break;
                case ProductType.DigitalUnregulatedIntermediateBusConverter:
                    ending = " Digital Unregulated Advanced Bus Converter";
                    break;
                case ProductType.DigitalSwitchedCapacitanceConverter:
                    ending = " Digital Switched Capacitance Converter";
                    break;
                case ProductType.FullyRegulatedAnalogIntermediateBusConverter:
                    ending = " Analog Fully Regulated Bus Converter";
                    break;
                case ProductType.HybridRegulatedAnalogIntermediateBusConverter:
                    ending = " Analog Hybrid Regulated Ratio Bus Converter";
                    break;
                case ProductType.GenericIntermediateBusConverter:
                    ending = " Bus Converter";
                    break;
                case ProductType.PowerInterfaceModule:
                    ending = " Power Interface Module";
                    break;
                case ProductType.GenericPMBusDevice:
                    ending = " PMBus Device";
                    break;
                case ProductType.GenericLdo:
                    ending = " Low Dropout Regulator";
                    break;
            }

            return p.Family + ending;
        }

        public static ConnectableType GetConnectableType(this IProductInfoBase p)
        {
            switch(p.Type)
            {
                case ProductType.PointOfLoad:
                case ProductType.AnalogPointOfLoad:
                case ProductType.GenericPointOfLoad:
                case ProductType.GenericPMBusDevice:
                    return ConnectableType.POL;
                case ProductType.GenericLdo:
                    return ConnectableType.LDO;
                case ProductType.DigitalIntermediateBusConverter:
                case ProductType.DigitalUnregulatedIntermediateBusConverter:
                case ProductType.DigitalSwitchedCapacitanceConverter:
                case ProductType.FullyRegulatedAnalogIntermediateBusConverter:
                case ProductType.HybridRegulatedAnalogIntermediateBusConverter:
                case ProductType.GenericIntermediateBusConverter: 
                    return ConnectableType.IBC;
                case ProductType.PowerInterfaceModule:
                    return ConnectableType.PIM;
                default: 
                    // Every product type needs a case here; any other value throws.
                    throw new ArgumentOutOfRangeException();
            }       
        }

        /// <summary>
        /// Gets the product description
        /// </summary>
        /// <returns> The product description</returns>
        public static string GetDescription(this IProductInfoBase p)
        {
            string voutSpec = "";
            // A nominal output voltage takes precedence; a range is shown only when both limits
            // are positive and differ, so a fixed Min equal to Max with no nominal shows no Vout.
            if (p.VoutNom > 0)
            {
                // Non-breaking spaces keep each number next to its unit when the text wraps.
                voutSpec = $", Vout:\u00A0{p.VoutNom:0.##}\u00A0V";
            }
            else if (p.VoutMin > 0 && p.VoutMax > 0)
            {
                if (!p.VoutMin.Equals(p.VoutMax))
                    voutSpec = $", Vout:\u00A0{p.VoutMin:0.##}-{p.VoutMax:0.##}\u00A0V";
            }

            string dlc = p.SupportsDlc ? ", DLC" : "";
            string acs = p.SupportsAcs ? ", ACS" : "";

            var ctrlPinLogicStr = p.ControlPinLogic == ControlPinLogic.ActiveLow ? ", CTRL pin negative logic (active low)" :
                                p.ControlPinLogic == ControlPinLogic.ActiveHigh ? ", CTRL pin positive logic (active high)" :
                                "";

            string footprintText = GetFootprintText(p.FootPrints);

            var ioutMax = p.GetIoutMax();
            // Returns an empty description when any input, current or power limit is missing or
            // not positive, even if other fields are set.
            if (p.VinMin <= 0 || p.VinMax <= 0 || ioutMax <= 0 || p.PoutMax <= 0)
            {
                return "";
            }
            // Multi-rail products show the per-phase current, e.g. 2 phases of 25 A give "2x25";
            // otherwise the whole device current is shown, 50 A.
            var ioutMaxStr = p.SupportsMultiRail && p.NumberOfPhases > 1 ? $"{p.NumberOfPhases}x{ioutMax:0.##}" : $"{p.GetDeviceIoutMax():0.##}";
            return $"Vin:\u00A0{p.VinMin:0.##}-{p.VinMax:0.##}\u00A0V{voutSpec}, {ioutMaxStr}\u00A0A, {p.PoutMax:0.##}\u00A0W{dlc}{acs}{footprintText}{ctrlPinLogicStr}";
        }

        private static string GetFootprintText(IReadOnlyList<string> fps)
        {
            // A null list and lists of zero or more than four footprints give no text.
            switch (fps?.Count)
            {
                case 1:
                    return ", " + fps[0];
                case 2:
                    return ", " + fps[0] + " or " + fps[1];
                case 3:
                    return ", " + fps[0] + ", " + fps[1] + " or " + fps[2];
                case 4:
                    return ", " + fps[0] + ", " + fps[1] + ", " + fps[2] + " or " + fps[3];
                default:
                    return "";
            }
        }

        public static double GetDeviceIoutMax(this IProductInfoBase p)
        {
            // Per-phase maximum current times the phase count, e.g. 3 phases at 20 A give 60 A.
            return p.GetIoutMax() * p.NumberOfPhases;
        }

        public static double GetIoutMax(this IProductInfoBase productInfo)
        {
            // Evaluates the expression at the minimum output voltage, with vout as the only
            // variable.
            return productInfo.IoutMaxExp.Eval(new Dictionary<string, double> { { "vout", productInfo.VoutMin } });
        }

        public static double GetIoutMax(this IProductInfoBase productInfo, double vout)
        {
            return productInfo.IoutMaxExp.Eval(new Dictionary<string, double> { { "vout", vout } });
        }

        public static bool IsIoutMaxDependentOnVout(this IProductInfoBase productInfo)
        {
            // Only checks whether the expression text contains "vout", so any other name that
            // contains it also counts.
            return !string.IsNullOrWhiteSpace(productInfo.IoutMaxExpText) && productInfo.IoutMaxExpText.Contains("vout");
        }

        /// <summary>
        /// Gets the Max number of devices in the system Configuration
        /// </summary>
        public static int GetMaxNumberOfDevices(this IProductInfoBase productInfo)
        {
            // Products without cell devices are limited only by their parallel device count.
            if (!productInfo.SupportsCellDevices)
            {
                return productInfo.MaxNumberOfParallelDevices;
            }
            // The added 1 counts the device that the cell devices join, e.g. 5 cell devices give
            // at most 6.
            return productInfo.MaxNumberOfCellDevices + 1;
        }

        /// <summary>
        /// Gets the Min number of devices in the system Configuration
        /// </summary>
        public static int GetMinNumberOfDevices(this IProductInfoBase productInfo)
        {
            if (!productInfo.SupportsCellDevices)
            {
                return productInfo.MinNumberOfParallelDevices;
            }
            return productInfo.MinNumberOfCellDevices + 1;
        }
    }
}
