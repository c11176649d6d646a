/*
 * Converts the NLR_* parameters to and from bit fields. The load and unload thresholds map to
 * TGB_THRESHOLD and VERR_THRESHOLD through DefaultConverter, and load mode maps to TGB_MODE.
 * Unload mode has no field of its own and is encoded in VERR_THRESHOLD as 128 or 126. FromFields
 * fills the threshold enum lists the first time they are read, with one entry per possible bit
 * pattern. The rail function lifecycle hooks do nothing.
 */
using System;
using System.Linq;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Converters
{
	// not container dependent
	public class NlrConfigDiConConverter : IRailFunctionInitializer, IParameterBidirectionalConverter
	{
		public void RailFunctionAdded(IRail rail, IRailFunction rf)
		{
		}

		public void RemovingRailFunction(IRail rail, IRailFunction rf)
		{
		}

		public void RailFunctionRemoved(IRail rail, IRailFunction rf)
		{
		}

		public void PhaseAdded(IRail rail, IRailFunction rf, IPhase phase)
		{
		}

		public void RemovingPhase(IRail rail, IRailFunction rf, IPhase phase)
		{
		}

		public void PhaseRemoved(IRail rail, IRailFunction rf, IPhase phase)
		{
		}

		/// <summary>
		/// Threshold enum names are numeric strings built in FillParameterEnums, so double.Parse
		/// turns them back into the value that is stored.
		/// </summary>
		public void ToFields(IConverterParameterData parameter)
		{
			switch (parameter.ModelClass.Name)
			{
				case "NLR_LOAD_THRESHOLD":
					{
						foreach (var bitField in parameter.GetBitFields("TGB_THRESHOLD"))
						{
							bitField.Value = DefaultConverter.ToBitFieldValue(bitField.ModelClass,
								double.Parse(parameter.GetEnumValue()));
						}
					}
					break;
				// Any state other than "DISABLE" counts as enabled. Enabling sets the threshold to
				// its largest value, turns TGB_HYST on and locks it while the mode stays enabled.
				case "NLR_LOAD_MODE":
					{
						foreach (var tgbMode in parameter.GetBitFields("TGB_MODE"))
						{
							foreach (var tgbBitField in parameter.GetBitFields("TGB_THRESHOLD"))
							{
								foreach (var tgbHystParameter in parameter.GetParameterField<bool>("TGB_HYST"))
								{
									string stringState = parameter.GetEnumValue();
									tgbMode.SetEnumValue(stringState);
									bool isEnabledState = !"DISABLE".Equals(stringState);
									if (isEnabledState)
									{
										tgbBitField.Value = DefaultConverter.ToBitFieldValue(tgbBitField.ModelClass,
											tgbBitField.ModelClass.DoubleMaxValue);

										tgbHystParameter.Value = true;
									}
									// When a locked hysteresis is being unlocked,
									// PreserveBitFieldValuesAtUnlock is set before LocksFields is
									// cleared, so the unlock keeps the bit field values. The flag
									// is then reset.
									if (tgbHystParameter.LocksFields && !isEnabledState)
									{
										tgbHystParameter.Model.PreserveBitFieldValuesAtUnlock = true;
									}
									tgbHystParameter.LocksFields = isEnabledState;
									tgbHystParameter.Model.PreserveBitFieldValuesAtUnlock = false;
								}
							}
						}
					}
					break;
				case "NLR_UNLOAD_THRESHOLD":
					{
						foreach (var bitField in parameter.GetBitFields("VERR_THRESHOLD"))
						{
							bitField.Value = DefaultConverter.ToBitFieldValue(bitField.ModelClass,
								double.Parse(parameter.GetEnumValue()));
						}
					}
					break;
				// DISABLE writes 128 into VERR_THRESHOLD and any other state writes 126;
				// FromFields reads back 128 as DISABLE and anything else as ENABLE.
				case "NLR_UNLOAD_MODE":
					{
						foreach (var bitField in parameter.GetBitFields("VERR_THRESHOLD"))
						{
							bitField.Value = DefaultConverter.ToBitFieldValue(bitField.ModelClass,
								parameter.GetEnumValue().Equals("DISABLE") ? 128d : 126d);
						}
					}
					break;
			}
		}

		public void FromFields(IConverterParameterData parameter)
		{
			switch (parameter.ModelClass.Name)
			{
				case "NLR_LOAD_THRESHOLD":
					{
						// Load thresholds get a "-" prefix on positive entries in their display
						// names.
						FillParameterEnums(parameter, "TGB_THRESHOLD", "-");
						foreach (var b in parameter.GetBitFields("TGB_THRESHOLD"))
						{
							// The value is rounded to 2 decimals, as the enum names are, so it
							// matches an existing entry.
							parameter.SetEnumValue($"{Math.Round((double) DefaultConverter.FromBitFieldValue(b.ModelClass, b.Value), 2)}");
						}
					}
					break;
				case "NLR_LOAD_MODE":
					{
						foreach (var b in parameter.GetBitFields("TGB_MODE"))
							parameter.SetEnumValue(b.GetEnumValue().FromMaybe(""));
					}
					break;
				case "NLR_UNLOAD_THRESHOLD":
					{
						FillParameterEnums(parameter, "VERR_THRESHOLD");
						foreach (var b in parameter.GetBitFields("VERR_THRESHOLD"))
						{
							parameter.SetEnumValue($"{Math.Round((double) DefaultConverter.FromBitFieldValue(b.ModelClass, b.Value), 2)}");
						}
					}
					break;
				case "NLR_UNLOAD_MODE":
					{
						foreach (var bitField in parameter.GetBitFields("VERR_THRESHOLD"))
						{
							var doubleValue = (double) DefaultConverter.FromBitFieldValue(bitField.ModelClass, bitField.Value);
							parameter.SetEnumValue(doubleValue.Equals(128) ? "DISABLE" : "ENABLE");
						}
					}
					break;
			}
		}

		/// <summary>
		/// Does nothing once the parameter already has enums. Otherwise it adds one entry for each
		/// bit pattern, e.g. a field of length 3 gives steps 0 to 7. Each value is rounded to 2
		/// decimals and converted to the parameter's value type. IsNonPositive drops the sign for
		/// zero or negative values; for types other than int and double it returns false, so the
		/// sign is kept.
		/// </summary>
		private static void FillParameterEnums(IConverterParameterData p, string bitFieldName, string sign = "")
		{
			bool IsNonPositive(object value)
			{
				switch (value)
				{
					case int intValue: return intValue <= 0.0;
					case double doubleValue: return doubleValue <= 0.0;
				}

				return false;
			}
			foreach (var bitField in p.GetBitFields(bitFieldName))
			{
				if (p.ModelClass.ParameterEnums.Any())
					return;

				var steps = 1 << bitField.ModelClass.Length;
				for (var step = 0; step < steps; step++)
				{
					var data = BitConverter.GetBytes(step);
					var humanReadableValue = Convert.ChangeType(Math.Round((double)DefaultConverter.FromBitFieldValue(bitField.ModelClass, data), 2), p.ValueType);
					var pe = new ParameterEnum(p.ModelClass.Root)
					{
						Name = $"{humanReadableValue}",
						FriendlyName = $"{(IsNonPositive(humanReadableValue) ? "" : sign)}{humanReadableValue} {p.ModelClass.Unit}",
						Value = humanReadableValue
					};
					p.ModelClass.ParameterEnums.Add(pe);
				}
			}
		}
	}
}
