/*
 * PinStrapRegisterDefault applies a pin-strap default value to the matching registers of a device,
 * or clears it. Before writing, it checks whether the strap is overridden. It first looks in the
 * first phase's PIN_DETECT_OVERRIDE register for a bit field named after the register (or after
 * its mapped alias), then looks at a mapped boolean parameter on that phase's rail. PinStrapClass
 * holds the source and target pins and the list of settings, and yields one instance template.
 */
using Calvalin.Util;
using System.Collections.Generic;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using PinStrap = Calvalin.E3.Model.Model.PinStrap;

namespace Calvalin.E3.Model.Meta
{
	public class PinStrapRegisterDefault : IPinStrapRegisterDefault
	{
		public PinStrapRegisterDefault(IRegisterClass registerClass, IRegisterAddress registerAddress, byte[] defaultValue)
		{
			RegisterClass = registerClass;
			RegisterAddress = registerAddress;
			DefaultValue = defaultValue;
		}

		static readonly IDictionary<string, string> OverrideBitFieldFromRegisterName = new Dictionary<string, string>
		{
			{ "IOUT_OC_FAULT_LIMIT", "IOUT_OC" },
			{ "IOUT_OC_WARN_LIMIT", "IOUT_OC" },
		};

		static readonly IDictionary<string, System.Tuple<IFunctionType, string>> OverrideParameterFromRegisterName = new Dictionary<string, System.Tuple<IFunctionType, string>>
		{
			{ "INTERLEAVE", System.Tuple.Create(FunctionTypes.CurrentSharingFunction, "DISABLE_INTERLEAVE_FROM_PS") },
		};

		/// <summary>
		/// Example: for IOUT_OC_WARN_LIMIT the bit field "IOUT_OC" is checked. A field whose Enum()
		/// is 0 counts as overridden. If no field is 0 and the name has no parameter mapping, the
		/// result is false.
		/// </summary>
		bool IsOverriden(IDevice device)
		{
			var bitFieldName = OverrideBitFieldFromRegisterName.TryGetValue(RegisterClass.Name, out var temp1) ? temp1 : RegisterClass.Name;

			// Requires the device to have at least one phase. Only the first phase is consulted.
			var phase = device.Phases[0];

			foreach (var register in phase.FindRegister("PIN_DETECT_OVERRIDE"))
			{
				foreach (var fields in register.FindBitField(bitFieldName))
				{
					if (fields.Value.Enum() == 0)
					{
						return true;
					}
				}
			}

			if (!OverrideParameterFromRegisterName.TryGetValue(RegisterClass.Name, out var temp2))
			{
				return false;
			}

			// A missing parameter yields false, so the default still applies.
			return phase.Rail.FindParameter<bool>(temp2.Item1, temp2.Item2).Map(p => p.Value).FromMaybe(false);
		}

		public void SetTo(IDevice device)
		{
			foreach (var register in device.FindRegister(RegisterClass, RegisterAddress))
			{
				// IsOverriden is evaluated again for each matching register. When it is
				// overridden, null is written instead of the default.
				register.PinStrapDefaultValue = IsOverriden(device) ? null : DefaultValue;
			}
		}

		public void Unset(IDevice device)
		{
			foreach (var register in device.FindRegister(RegisterClass, RegisterAddress))
			{
				register.PinStrapDefaultValue = null;
			}
		}

		public IRegisterClass RegisterClass { get; }
		public IRegisterAddress RegisterAddress { get; }
		public byte[] DefaultValue { get; }
	}

	public class PinStrapClass: ModelClassElement, IPinStrapClass
	{
		/// <summary>
		/// This public list is the same object that Settings returns read-only, so adding to it
		/// changes Settings.
		/// </summary>
		public readonly List<IPinStrapSetting> PinStrapSettings = new List<IPinStrapSetting>();

		public PinStrapClass(IModelClass root): base(root)
		{
		}

		public string SourcePin { get; set; }

		public string TargetPin { get; set; }

		public IReadOnlyList<IPinStrapSetting> Settings => PinStrapSettings;


		#region implementation of IModelClassElement<out IPinStrap>

		public IPinStrap CreateInstance(IModel context) => new PinStrap(context, this);

		#endregion

		#region implementation of IModelClassElement

		public IEnumerable<IInstanceTemplate<IPinStrap>> GetInstanceTemplates()
		{
			yield return new SimpleInstanceTemplate<IPinStrapClass, IPinStrap>(this, CreateInstance);
		}

		#endregion
	}
}
