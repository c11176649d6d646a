/*
 * Describes one memory register of a product: its Offset and Length in bytes, flags, an optional
 * default value and the bit-field classes it holds. Text handling defers to those bit fields. Hex
 * parsing and formatting depend on whether the first field is textual, and trimming is delegated
 * to a sole bit field when MaybeSingle yields one. A single instance template builds
 * MemoryRegister objects.
 */
using Calvalin.E3.Model.Converters;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;
using JetBrains.Annotations;

namespace Calvalin.E3.Model.Meta
{
	public class MemoryRegisterClass : ModelClassElement, IMemoryRegisterClass
	{
		private readonly ClassComposite<MemoryRegisterClass, IMemoryBitFieldClass> _bitFieldClasses;

		[NotNull]
		public IProduct Product { get; }

		/// <summary>
		/// The base element is rooted in the product's meta model, so the register and its product
		/// share one root.
		/// </summary>
		public MemoryRegisterClass(IProduct product)
			: base(product.MetaModel)
		{
			Product = product;
			_bitFieldClasses = new ClassComposite<MemoryRegisterClass, IMemoryBitFieldClass>(this);
		}

		public IClassComposite<IMemoryBitFieldClass> BitFieldClasses => _bitFieldClasses;

		public IEnumerable<IBitFieldClassBase> GetBaseBitFieldClasses()
		{
			return _bitFieldClasses;
		}

		public ushort Offset { get; set; }
		/// <summary>
		/// Counted in bytes: bit fields multiply it by 8 to size their register fragments.
		/// </summary>
		public ushort Length { get; set; }
		[CanBeNull] public byte[] DefaultValue { get; set; }
		public bool IsReadonly { get; set; }
		public bool IsVolatile { get; set; }
		public bool IsUnitSpecific { get; set; }
		public bool IsHidden { get; set; }

		public byte[] GetFirmwareDefault()
		{
			return DefaultValue;
		}

		public bool HasFirmwareDefault()
		{
			return DefaultValue != null;
		}

		public bool IsTextual()
		{
			// Only the first bit field's Format decides; a register with no bit fields is not
			// textual.
			return _bitFieldClasses.MaybeFirst().Any(bfc => bfc.Format.IsTextual());
		}

		/// <summary>
		/// Same parsing rule as on a bit field: "0x" is stripped, and numeric hex is reversed after
		/// parsing.
		/// </summary>
		public byte[] ParseHexString(string hexString)
		{
			if (hexString.StartsWith("0x"))
			{
				hexString = hexString.Substring(2);
			}
			if (IsTextual())
			{
				return Conv.ParseHexBytes(hexString);
			}
			return Conv.ParseHexBytes(hexString).Reverse().ToArray();
		}

		public string ToHexString(byte[] bytes)
		{
			// Null or empty bytes give an empty string instead of a bare "0x".
			if (bytes == null || bytes.Length == 0) return "";
			if (IsTextual())
			{
				return bytes.Aggregate("", (old, next) => old + next.ToString("X2"));
			}
			return "0x" + bytes.Aggregate("", (old, next) => next.ToString("X2") + old);
		}

		/// <summary>
		/// Uses the bit field's Trim when MaybeSingle finds one; otherwise the value is returned
		/// unchanged.
		/// </summary>
		public byte[] Trim(byte[] value)
		{
			return
				_bitFieldClasses.MaybeSingle()
					.Map(bfc => bfc.Trim(value))
					.FromMaybe(value);
		}

		/// <summary>
		/// Compares by reference to this class object.
		/// </summary>
		public bool IsInstance(IMemoryRegister register)
		{
			return register.ModelClass == this;
		}

		private IMemoryRegister CreateInstance(IModel context)
		{
			return new MemoryRegister(context, this);
		}

		public IEnumerable<IInstanceTemplate<IMemoryRegister>> GetInstanceTemplates()
		{
			yield return new SimpleInstanceTemplate<IMemoryRegisterClass, IMemoryRegister>(this, CreateInstance);
		}
	}
}
