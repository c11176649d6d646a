/*
 * Resolves a parameter class's field references into the field classes they name and forwards
 * conversion, validation and delay work to the parts of its ParameterConverter. GetFieldClasses
 * finds the enclosing rail function class, reaches the product, device and rail classes from it,
 * and splits each reference on '/' to choose a lookup by its first segment. Bit-field lookups and
 * the actual-value calculation build on that resolution. The Can methods report whether a
 * converter part exists; the matching forwarding methods call that part directly, so callers check
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.E3.Model.Converters;
using Calvalin.E3.Model.Converters.Interface;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.E3.Model.Model.Interfaces;
using Calvalin.E3.Model.Utils;
using Calvalin.Util;

namespace Calvalin.E3.Model.Utils
{
	public static class ParameterClassExtension
	{
		public static IEnumerable<IFieldClass> GetFieldClasses(this IParameterClass pc)
		{
			// The body runs once for each rail function class ancestor the lookup yields; with
			// none, nothing is yielded.
			foreach (var rfc in pc.GetAncestor<IRailFunctionClass>())
			{
				var prodCls = rfc.Product;
				var devCls = rfc.Product.DeviceClass;
				var railCls = prodCls.RailClass;

				foreach (var fieldRef in pc.Fields)
				{
					// A reference such as "#bitfield/REG/FIELD" splits into ["#bitfield", "REG",
					// "FIELD"]; segment 0 picks the lookup and the rest are names.
					var refParts = fieldRef.Split('/');
					if ("#bitfield".Equals(refParts[0]))
					{
						// References shorter than three parts are skipped without error; parts
						// past the third are ignored.
						if (refParts.Length >= 3)
						{
							var regName = refParts[1];
							var bfName = refParts[2];
							var registerCls = devCls.GetRegisterClass(regName);
							if (registerCls != null)
							{
								foreach (var bitFieldCls in registerCls.FindBitFieldClass(bfName))
								{
									yield return bitFieldCls;
								}
							}
						}
					}
					else if ("#membitfield".Equals(refParts[0]))
					{
						// Only exactly four parts are accepted: block, register, bit field; a name
						// not found at any step gives no result.
						if (refParts.Length == 4)
						{
							var blockName = refParts[1];
							var regName = refParts[2];
							var bfName = refParts[3];
							var memBitField =
								devCls.MemoryBlockClasses.MaybeFirst(mbc => blockName.Equals(mbc.Name))
									.SelectMany(mbc => mbc.RegisterClasses)
									.MaybeFirst(rc => regName.Equals(rc.Name))
									.SelectMany(rc => rc.BitFieldClasses)
									.MaybeFirst(bfc => bfName.Equals(bfc.Name));
							foreach (var memBitFieldCls in memBitField)
							{
								yield return memBitFieldCls;
							}
						}
					}
					else if ("#rail".Equals(refParts[0]))
					{
						if (refParts.Length == 2)
						{
							var vfcn = refParts[1];
							var vfc = railCls.ValueFieldClasses.MaybeFirst(c => vfcn.Equals(c.Name));
							foreach (var valueFieldCls in vfc)
							{
								yield return valueFieldCls;
							}
						}
					}
					else if ("#parameter".Equals(refParts[0]))
					{
						var rfcName = refParts[1];
						var pName = refParts[2];
						foreach (var rfCls in railCls.FindRailFunctionClass(rfcName))
						{
							foreach (var pc0 in rfCls.FindParameterClass(pName))
							{
								yield return pc0;
							}
						}
					}
					else
					{
						// Because this is an iterator, the exception surfaces only when
						// enumeration reaches the unknown reference, not when the method is
						// called.
						throw new InvalidOperationException("Unknown field reference: " + fieldRef);
					}
				}
			}
		}

		public static Maybe<IBitFieldClass> GetBitFieldClass(this IParameterClass pc, String name)
		{
			// Only resolved bit-field classes are searched; the first with a matching name wins.
			return pc.GetFieldClasses().OfType<IBitFieldClass>().MaybeFirst(bfc => name.Equals(bfc.Name));
		}

		public static Maybe<T> GetAssociatedConstant<T>(this IParameterClass pc, string name)
		{
			var rfc = pc.GetAncestor<IRailFunctionClass>();
			// The constant is a sibling parameter class named name in the same rail function
			// class, read through its default value.
			var pc2 = rfc.Bind(_ => _.FindParameterClass(name));
			return pc2.Bind(_=>_.GetDefaultValue<T>());
		}

		public static bool CanConvertToFields(this IParameterClass pc)
		{
			return pc.ParameterConverter.ToFieldsConverter != null;
		}

		public static bool CanConvertFromFields(this IParameterClass pc)
		{
			return pc.ParameterConverter.FromFieldsConverter != null;
		}

		public static bool CanComputeOverridingDefault(this IParameterClass pc)
		{
			return pc.ParameterConverter.OverridingDefaultFromFieldsConverter != null;
		}

		public static bool CanValidate(this IParameterClass pc)
		{
			return pc.ParameterConverter.Validator != null;
		}

		public static bool CanSetReadWrite(this IParameterClass pc)
		{
			return pc.ParameterConverter.ReadWriteSetter != null;
		}

		public static bool CanSetSlaveTonDelay(this IParameterClass pc)
		{
			return pc.ParameterConverter.SlaveTonDelaySetter != null;
		}

		public static void ToFields(this IParameterClass pc, IConverterParameterData p)
		{
			pc.ParameterConverter.ToFieldsConverter.ToFields(p);
		}

		public static void FromFields(this IParameterClass pc, IConverterParameterData p)
		{
			pc.ParameterConverter.FromFieldsConverter.FromFields(p);
		}

		public static void Validate(this IParameterClass pc, IParameter p)
		{
			pc.ParameterConverter.Validator.Validate(p);
		}

		public static void SetReadWrite(this IParameterClass pc, IConverterParameterData p)
		{
			pc.ParameterConverter.ReadWriteSetter.SetReadWrite(p);
		}

		public static bool ShouldPropagateValidationError(this IParameterClass pc, String modelClassName)
		{
			var vep = pc.ParameterConverter.ValidationErrorPropagator;
			// Without a propagator, validation errors are not propagated.
			return vep != null && vep.ShouldPropagateValidationError(modelClassName);
		}

		public static void SetTonDelay(this IParameterClass pc, IConverterParameterData p, IConverterRailFunctionData mrf,
			IConverterRailFunctionData rf, double masterTonDelay)
		{
			pc.ParameterConverter.SlaveTonDelaySetter.SetTonDelay(p, mrf, rf, masterTonDelay);
		}

		public static T CalculateParameterActualValue<T>(this IParameterClass pc, T value)
		{
			// Applies only when the parameter resolves to exactly one bit-field-based class and
			// uses the default converter; references are resolved again on each GetFieldClasses
			// call.
			if (pc.GetFieldClasses().IsSingle() &&
			    pc.GetFieldClasses().Single() is IBitFieldClassBase &&
			    pc.ParameterConverter.IsDefaultConverter)
			{
				var bfc = (IBitFieldClassBase) pc.GetFieldClasses().Single();
				try
				{
					// The value is encoded into the bit field and decoded back, so the result is
					// what the field can represent; any exception, including a failed cast to T,
					// falls through to returning the input unchanged.
					return (T) DefaultConverter.FromBitFieldValue(bfc, DefaultConverter.ToBitFieldValue(bfc, value));
				}
				catch (ArithmeticException)
				{
				}
				catch (Exception)
				{
					// we are wraping some quite low-level computations, we just don't know what can come
				}
			}

			return value;
		}
	}
}
