/*
 * Builds power-dissipation, output-voltage and module-temperature models for a product from binary
 * blobs fetched from the content-addressable storage through checksums in the product's
 * BinaryChecksums. The first byte of a blob chooses how it is read: 3 means a byte-code program
 * run by ByteCodeModelRunner, and 0, 1 and 2 are polynomial formats parsed by
 * BinaryPolynomialModel. For several phases, the load current is split per phase, and phases are
 * paired so that one runs low and one runs high by the current share error. LDO and
 * generic-converter products get closed-form models that need no blob.
 */
using Calvalin.E3.Model.Library.Interfaces;
using Calvalin.E3.Model.Meta.Interfaces;
using Calvalin.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvalin.E3.Model.Library
{
	public static class PowerModels
	{
		public static IPowerDissipationModel MakePowerDissipationModel(ContentAddressableStorage storage, IProductInfoBase pi)
		{
			// The checks run in order: product type first, then generic converter, then blob
			// presence; a product with no PLOSS_MODEL entry gets null.
			if (pi.Type == ProductType.LdoVrm)
				return new LdoPowerDissipationModel();
			else if (pi.IsGenericConverter)
				return new SimplePowerDissipationModel();
			else if (!pi.BinaryChecksums.ContainsKey("PLOSS_MODEL"))
				return null;

			var singlePhaseModelData = storage.GetObjectData(pi.BinaryChecksums["PLOSS_MODEL"]);

			// When a dual-phase blob exists, both blobs are parsed as polynomials whatever their
			// first byte is.
			if (pi.BinaryChecksums.ContainsKey("PLOSS_MODEL_DUAL_PHASE"))
			{
				var dualPhaseModelData = storage.GetObjectData(pi.BinaryChecksums["PLOSS_MODEL_DUAL_PHASE"]);
				return new DualOutputPowerDissipationModel(singlePhaseModelData, dualPhaseModelData);
			}
			else if (singlePhaseModelData[0] == 3)
				return new ByteCodeModel(singlePhaseModelData);
			else
				return new StandardPowerDissipationModel(singlePhaseModelData);
		}

		public static IOutputVoltageModel MakeOutputVoltageModel(ContentAddressableStorage storage, IProductInfoBase pi)
		{
			// Null when no blob exists; the blob is always parsed as a polynomial.
			if (!pi.BinaryChecksums.ContainsKey("VOUT_MODEL"))
				return null;

			return new OutputVoltageModel(storage.GetObjectData(pi.BinaryChecksums["VOUT_MODEL"]));
		}

		public static IPowerDissipationModel MakeModuleTemperatureModel(ContentAddressableStorage storage, IProductInfoBase pi)
		{
			if (!pi.BinaryChecksums.ContainsKey("MODULE_TEMPERATURE_MODEL"))
				return null;

			var data = storage.GetObjectData(pi.BinaryChecksums["MODULE_TEMPERATURE_MODEL"]);

			// Only byte-code blobs are accepted; other formats give null rather than an exception.
			if (data[0] != 3)
				return null;

			return new ByteCodeModel(data, true);
		}


		private class ByteCodeModel : IPowerDissipationModel
		{
			private readonly Byte[] _data;
			private readonly Boolean _isTemperature;

			public ByteCodeModel(Byte[] data, Boolean isTemperature = false)
			{
				_data = data;
				_isTemperature = isTemperature;
			}

			/// <summary>
			/// For example, NumPhases 3 with GetNumPhases also 3, Iout 30 and CurrentShareError 2
			/// gives iOut 10, one pair and one single: f(8) + f(12) + f(10). Capping the error at
			/// iOut keeps iOut - error from going below zero.
			/// </summary>
			public Double CalcPowerDissipation(IPowerDissipationVars vars)
			{
				if (vars.NumPhases == 1)
					return CalcWithVars(vars, vars.Iout);

				var numPhases = Math.Min(vars.NumPhases, vars.GetNumPhases(vars.Iout));
				var iOut = vars.Iout / numPhases;
				var error = Math.Min(vars.CurrentShareError, iOut);

				var numPairs = numPhases / 2;
				var numSingle = numPhases % 2;

				var ploss = CalcWithVars(vars, iOut - error) * numPairs;
				ploss += CalcWithVars(vars, iOut + error) * numPairs;
				if (numSingle > 0)
					ploss += CalcWithVars(vars, iOut);

				// A temperature model averages over phases instead of summing the loss.
				if (_isTemperature)
					ploss /= numPhases;

				return ploss;
			}

			private Double CalcWithVars(IPowerDissipationVars vars, Double iout)
			{
				var values = new[]
				{
					vars.Vin,
					vars.Vout,
					iout,
					vars.Temp,
					vars.AirTemp,
					vars.AirSpeed,
					vars.PcbTemp,
					vars.PcbDepth,
					vars.PcbCuRatio,
				};

				// A fresh reader per call starts the program at byte 0; the first Byte() skips the
				// format marker, and only the first result is used.
				var br = new LittleEndianBinaryReader(0, _data);

				br.Byte();
				return ByteCodeModelRunner.Run(br, values, 1).First();
			}
		}


		private class StandardPowerDissipationModel : BinaryPolynomialModel, IPowerDissipationModel
		{
			public StandardPowerDissipationModel(Byte[] data) : base(data) { }

			/// <summary>
			/// Splits the current the same way as ByteCodeModel, but also passes the phase count as
			/// a polynomial input (1 on the single-phase path).
			/// </summary>
			public Double CalcPowerDissipation(IPowerDissipationVars vars)
			{
				if (vars.NumPhases == 1)
					return CalcWithVars(vars, vars.Iout, 1);

				var numPhases = Math.Min(vars.NumPhases, vars.GetNumPhases(vars.Iout));
				var iOut = vars.Iout / numPhases;
				var error = Math.Min(vars.CurrentShareError, iOut);

				var numPairs = numPhases / 2;
				var numSingle = numPhases % 2;

				var ploss = CalcWithVars(vars, iOut - error, numPhases) * numPairs;
				ploss += CalcWithVars(vars, iOut + error, numPhases) * numPairs;
				if (numSingle > 0)
					ploss += CalcWithVars(vars, iOut, numPhases);

				return ploss;
			}

			private Double CalcWithVars(IPowerDissipationVars vars, Double iout, Int32 numPhases)
			{
				// The argument order must match the dimension order encoded in the blob.
				return Calc
				(
					vars.Vin,
					vars.Vout,
					iout,
					vars.Temp,
					numPhases,
					vars.AirSpeed,
					Math.Sqrt(vars.AirSpeed),
					vars.AirTemp,
					vars.PcbTemp,
					vars.PcbDepth,
					vars.PcbCuRatio
				);
			}
		}


		private class SimplePowerDissipationModel : IPowerDissipationModel
		{
			public Double CalcPowerDissipation(IPowerDissipationVars vars)
			{
				// The negated comparisons also reject NaN. Any efficiency outside (0, 1] gives
				// zero loss.
				if (!(vars.FixedEfficiency > 0.0) || !(vars.FixedEfficiency <= 1.0))
					return 0.0;

				// Loss is Pout(1 - η)/η; for example, Vout 5, Iout 2 and η 0.8 give 10 × 0.2 / 0.8
				// = 2.5.
				return vars.Vout * vars.Iout * (1.0 - vars.FixedEfficiency) / vars.FixedEfficiency;
			}
		}


		private class LdoPowerDissipationModel : IPowerDissipationModel
		{
			public Double CalcPowerDissipation(IPowerDissipationVars vars)
			{
				// The voltage drop times the current, floored at 0; for example, (5 - 3.3) × 1 =
				// 1.7.
				return Math.Max(0.0, (vars.Vin - vars.Vout) * vars.Iout);
			}
		}


		private class DualOutputPowerDissipationModel : IPowerDissipationModel
		{
			private readonly StandardPowerDissipationModel _singlePhaseModel;
			private readonly StandardPowerDissipationModel _dualPhaseModel;

			public DualOutputPowerDissipationModel(Byte[] singlePhaseData, Byte[] dualPhaseData)
			{
				_singlePhaseModel = new StandardPowerDissipationModel(singlePhaseData);
				_dualPhaseModel = new StandardPowerDissipationModel(dualPhaseData);
			}

			public Double CalcPowerDissipation(IPowerDissipationVars vars)
			{
				if (vars.NumPhases == 1)
					return _singlePhaseModel.CalcPowerDissipation(vars);

				// The wrapper halves the phase counts, so the dual-phase model sees each pair of
				// phases as one unit; for example, 4 phases become 2 units.
				return _dualPhaseModel.CalcPowerDissipation(new VarsWrapper(vars));
			}

			private class VarsWrapper : IPowerDissipationVars
			{
				private readonly IPowerDissipationVars _real;

				public Double Vin { get { return _real.Vin; } }
				public Double Vout { get { return _real.Vout; } }
				public Double Iout { get { return _real.Iout; } }
				public Double Temp { get { return _real.Temp; } }
				public Double AirSpeed { get { return _real.AirSpeed; } }
				public Double AirTemp { get { return _real.AirTemp; } }
				public Double PcbTemp { get { return _real.PcbTemp; } }
				public Double PcbDepth { get { return _real.PcbDepth; } }
				public Double PcbCuRatio { get { return _real.PcbCuRatio; } }
				public Double FixedEfficiency { get { return _real.FixedEfficiency; } }

				/// <summary>
				/// Integer division, so 3 phases count as 1 unit.
				/// </summary>
				public Int32 NumPhases { get { return _real.NumPhases / 2; } }
				public Double CurrentShareError { get { return _real.CurrentShareError; } }

				public VarsWrapper(IPowerDissipationVars real)
				{
					_real = real;
				}

				public Int32 GetNumPhases(Double iout)
				{
					// The floor of 1 keeps the count from reaching 0 when the real count is 1,
					// which would divide by zero in iOut = Iout / numPhases.
					return Math.Max(1, _real.GetNumPhases(iout) / 2);
				}
			}
		}


		private class OutputVoltageModel : BinaryPolynomialModel, IOutputVoltageModel
		{
			public OutputVoltageModel(Byte[] data) : base(data) { }

			public Double CalcOutputVoltage(IOutputVoltageVars vars)
			{
				// Vout and the phase count are fed as 0, so only Vin, Iout and Temp vary the
				// result.
				return Calc
				(
					vars.Vin,
					/* Vout */ 0.0,
					vars.Iout,
					vars.Temp,
					/* NumPhases */ 0.0
				);
			}
		}


		/// <summary>
		/// Parses the format byte: 0 gives 4 dimensions with one polynomial read to end of data; 1
		/// gives 4 dimensions with segment limits and one polynomial per segment combination; 2
		/// gives 5 dimensions with one polynomial. Calc blends the polynomials with smooth
		/// per-segment weights.
		/// </summary>
		private abstract class BinaryPolynomialModel
		{
			private readonly Dim[] _dims;
			private readonly Poly[] _polys;


			protected BinaryPolynomialModel(Byte[] data)
			{
				var reader = new LittleEndianBinaryReader(0, data);
				var type = reader.Byte();

				if (type == 0) //Old style
				{
					_dims = new[] { new Dim(), new Dim(), new Dim(), new Dim() };
					_polys = new[] { new Poly(ParseTermsUntilEof(reader)) };
				}
				else if (type == 1) //Piecewise
				{
					_dims = new[] { new Dim(reader), new Dim(reader), new Dim(reader), new Dim(reader) };
					// For example, segment counts 2, 1, 3 and 1 need 6 polynomials, stored in the
					// order GetCombinations produces (first dimension outermost).
					var numPolys = _dims.Product(dim => dim.NumSegments);
					// The reader is shared, so ToArray here, and ToArray in the Poly constructor,
					// force each polynomial's terms to be read fully before the next one.
					_polys = Enumerable
						.Range(0, numPolys)
						.Select(i => new Poly(ParseTerms(reader)))
						.ToArray();
				}
				else if (type == 2) //Extended
				{
					_dims = new[] { new Dim(), new Dim(), new Dim(), new Dim(), new Dim() };
					_polys = new[] { new Poly(ParseTermsUntilEof(reader)) };
				}
				else
					throw new FormatException("Unknown model format");
			}

			private IEnumerable<Term> ParseTermsUntilEof(IBinaryReader reader)
			{
				while (!reader.IsEOF())
					yield return new Term(_dims.Length, reader);
			}

			private IEnumerable<Term> ParseTerms(IBinaryReader reader)
			{
				var n = reader.Byte();

				return Enumerable
					.Range(0, n)
					.Select(i => new Term(_dims.Length, reader));
			}


			/// <summary>
			/// Multiplies one weight from each list across every combination; for example, [[a, b],
			/// [c]] yields a·c and then b·c. An empty input yields a single 1.0.
			/// </summary>
			private static IEnumerable<Double> GetCombinations(SList<SList<Double>> input)
			{
				if (input.IsNil)
				{
					yield return 1.0;
					yield break;
				}

				foreach (var infl in input.Head)
					foreach (var c in GetCombinations(input.Tail))
						yield return infl * c;
			}

			private static IEnumerable<Double> GetCombinations(IEnumerable<IEnumerable<Double>> input)
			{
				return GetCombinations(input.Select(l => l.ToSList()).ToSList());
			}

			private IEnumerable<Double> GetPolyInfluences(Double[] values)
			{
				return GetCombinations(_dims.Zip(values, (dim, value) => dim.GetPolyInfluences(value)));
			}

			protected Double Calc(params Double[] values)
			{
				// Each polynomial is weighted by its segment combination's influence; with
				// single-segment dimensions, the only weight is 1.
				return _polys.Zip(GetPolyInfluences(values), (poly, infl) => infl * poly.Apply(values)).Sum();
			}


			private class Dim
			{
				public readonly Int32 NumSegments;
				private readonly Double[] _limits;
				private readonly Double[] _transitions;

				public Dim()
				{
					NumSegments = 1;
					_limits = new Double[] { };
					_transitions = new Double[] { };
				}

				/// <summary>
				/// Reads a segment count and then NumSegments - 1 pairs of (limit, transition
				/// half-width).
				/// </summary>
				public Dim(IBinaryReader reader)
				{
					NumSegments = reader.Byte();

					var limits = new List<Double>();
					var transitions = new List<Double>();

					foreach (var i in Enumerable.Range(0, NumSegments - 1))
					{
						limits.Add(reader.Double());
						transitions.Add(reader.Double());
					}

					_limits = limits.ToArray();
					_transitions = transitions.ToArray();
				}

				/// <summary>
				/// Smoothstep from 0 at limit - transition to 1 at limit + transition; for example,
				/// limit 10, transition 2 and value 11 give t = 0.75, so 3(0.5625) - 2(0.421875) =
				/// 0.84375. A transition of 0 gives a hard step, and the early returns avoid
				/// dividing by zero.
				/// </summary>
				private static Double CalcTransition(Double value, Double limit, Double transition)
				{
					var left = limit - transition;
					var right = limit + transition;

					if (value <= left)
						return 0.0;
					else if (value >= right)
						return 1.0;

					var t = (value - left) / (2.0 * transition);

					return 3.0 * Math.Pow(t, 2) - 2.0 * Math.Pow(t, 3);
				}

				/// <summary>
				/// The weights telescope, so they sum to 1; for example, two segments with a
				/// transition of 0.84375 give [0.15625, 0.84375].
				/// </summary>
				public IEnumerable<Double> GetPolyInfluences(Double value)
				{
					var prev = 1.0;

					for (var i = 0; i < NumSegments - 1; ++i)
					{
						var trans = CalcTransition(value, _limits[i], _transitions[i]);

						yield return prev - trans;

						prev = trans;
					}

					yield return prev;
				}
			}


			private struct Poly
			{
			    private readonly Term[] _terms;

				public Poly(IEnumerable<Term> terms)
				{
					_terms = terms.ToArray();
				}

				public Double Apply(Double[] values)
				{
					return _terms.Sum(t => t.Apply(values));
				}
			}
			
			/// <summary>
			/// A coefficient times the product of the inputs raised to signed powers; for example,
			/// powers [1, 0, -1, 0], coefficient 2 and inputs [12, 5, 3, 25] give 2 × 12 / 3 = 8.
			/// </summary>
			private struct Term
			{
			    private readonly SByte[] _powers;
				private readonly Double _coeff;

				public Term(Int32 ndims, IBinaryReader reader)
				{
					// One signed power per dimension, followed by the coefficient.
					_powers = Enumerable.Range(0, ndims).Select(ix => reader.SByte()).ToArray();
			        _coeff = reader.Double();
				}

				public Double Apply(Double[] values)
				{
					return _coeff * _powers
						.Zip(values, (p, v) => Math.Pow(v, p))
						.Product();
				}
			}
		}
	}
}
