/*
 * Searches for a gain and a second regulator parameter, called residual here and stored as the
 * damping value, that meet the loop's frequency-domain requirements, then runs a load-step
 * simulation on the pair it finds. AscrOptimizeInternal wraps validation, the load-step goal
 * check, progress reporting and cancellation in closures and hands them to one of two search
 * strategies, chosen by whether the system uses a pi filter. Both strategies alternate between
 * MaximizeAscrGain, which pushes gain up until a stability predicate fails, and
 * MinimizeAscrResidual, which bisects for the lowest residual that still passes. Gain and residual
 * travel through the searches as ref parameters, so each strategy leaves its final pair in the
 * caller's variables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvalin.LC.Interfaces;
using Calvalin.Util;

namespace Calvalin.LC {
	static class AscrOptimization {
		/// <summary>
		/// Returns null when any requirement or transient parameter object is null. Returns a
		/// result with null settings and both goals at double.MaxValue when the searched pair fails
		/// the full four-way stability check. Otherwise it reports the solution and returns the
		/// load-step outcome.
		/// </summary>
		internal static RegulatorSettingsResult AscrOptimizeInternal(LoopCompensator lc, Module module,
		                                                             SystemParameters sysParams, LoopRequirements loopReq,
		                                                             LoadTransientRequirements loadReq,
		                                                             LoadTransientParameters ltp, OptimisationParameters optParams,
		                                                             IRegOptProgressReporter reporter,
		                                                             RegulatorSettings initRs, bool doFineTune) {

			// Each call to validate or goalAchieved builds fresh regulator settings from the pair
			// and reruns the whole analysis, so every probe in the searches is a complete
			// evaluation.
			Func<double, double, FrequencyDomainResult> validate =
				(g, r) => lc.ValidateInternal(module, new EmptyDictionary(), sysParams, loopReq, GetRegulatorSettings(g, r),
				                              new CutoffFrequencyFilter(), false).FrequencyDomainResult;

			// The load-step goal counts as met when the simulated TotalGoal2 is zero or below.
			Func<double, double, bool> goalAchieved = (g, r) => lc.LoadStepSimInternal(
				module, new EmptyDictionary(), sysParams, loopReq, loadReq, new[] {GetRegulatorSettings(g, r) }, new [] {0}, new [] {0},
				ltp, new ControllerSpecificParameters(null)).TotalGoal2 <= 0.0;

			Action<double, double, double> report =
				(g, r, perc) => reporter.ReportProgress(Enumerable.Repeat(new Tuple<double, double>(g, r), 3).ToList(),
				                                        (int) Math.Round(perc));

			Func<bool> cancel = () => reporter.Canceled;

			// The closures above only capture these references, so checking for null after
			// building them is still in time.
			if (AnyEqualsNull(loopReq, loadReq, ltp))
				return null;

			// The search starts at half the initial settings' gain, or at 50 without them, and at
			// residual 90 inside the allowed range of 30 to 118.
			var gainRef = initRs != null ? initRs.Gain * 0.5 : 50.0;
			var residualRef = 90.0;
			// The array is created fresh on each call because the pi-filter search overwrites its
			// upper bound.
			var rRange = new [] {30.0, 118.0};

			if (sysParams.UsePiFilter)
				MaximizeAscrWithPiFilter(ref gainRef, ref residualRef, optParams.MaxGain, rRange, loopReq, validate,
				                         goalAchieved, report, cancel, doFineTune);
			else
				MaximizeAscrNoPiFilter(ref gainRef, ref residualRef, optParams.MaxGain, rRange, loopReq, validate, report,
				                       cancel);

			if (!IsStable(validate(gainRef, residualRef), loopReq, true, true, true, true))
				return new RegulatorSettingsResult {
					LoadTransientPlotData = null,
					TimeDomainResult = null,
					RegulatorSettings = null,
					TotalGoal1 = double.MaxValue,
					TotalGoal2 = double.MaxValue
				};

			var rs = GetRegulatorSettings(gainRef, residualRef);

			var lsr = lc.LoadStepSimInternal(module, new EmptyDictionary(), sysParams, loopReq, loadReq,
			                                 new[] {rs}, new[] {0}, new[] {0}, ltp, new ControllerSpecificParameters(null));

			var regOptProgressData = new RegOptProgressData {LoadStepResult = lsr, TotalGoal1 = lsr.TotalGoal1,
			                                                 TotalGoal2 = lsr.TotalGoal2, FrequencyDomainGoal = 0.0,
			                                                 RegulatorSettings = rs, Regulator = null};

			reporter.ReportProgressSolution(new AscrSolution(gainRef, residualRef, regOptProgressData));

			return new RegulatorSettingsResult {
				LoadTransientPlotData = lsr.LoadTransientPlotData,
				TimeDomainResult = lsr.TimeDomainResult,
				RegulatorSettings = rs,
				TotalGoal1 = lsr.TotalGoal1,
				TotalGoal2 = lsr.TotalGoal2
			};
		}

		/// <summary>
		/// Runs up to five rounds. Each round raises gain under the gain-margin and Nyquist-gain
		/// requirements, then, if needed, lowers residual under the phase-margin and peak-gain
		/// requirements. Progress is reported at 10, 20, 30 and so on up to 100 percent, twice per
		/// round.
		/// </summary>
		private static void MaximizeAscrNoPiFilter(ref double gainRef, ref double residualRef, double gainMaxLimit,
		                                           double[] residualRange, LoopRequirements loopReq,
		                                           Func<double, double, FrequencyDomainResult> validate,
		                                           Action<double, double, double> reportProgress, Func<bool> shouldCancel) {

			var previousRoundGain = 0.0;
			var previousRoundResidual = 0.0;

			reportProgress(gainRef, residualRef, 0.0);

			foreach (var counter in Enumerable.Range(1, 5)) {

				if (shouldCancel())
					break;

				// From the third round on, the search stops once all four requirements hold, or
				// when the last round moved gain by at most 4 and residual by at most 2.
				if (counter > 2) {
					if (IsStable(validate(gainRef, residualRef), loopReq, true, true, true, true))
						break;

					if (IsStatusQuo(gainRef, previousRoundGain, 4, residualRef, previousRoundResidual, 2))
						return;
				}

				previousRoundGain = gainRef;
				previousRoundResidual = residualRef;

				// The first round leaves out the gain-margin check and searches gain with a
				// coarser precision of 5 instead of 2.
				var checkGm = counter > 1;
				FrequencyDomainResult fdrOut;
				gainRef = MaximizeAscrGain(gainRef, residualRef, gainMaxLimit, counter > 1 ? 2.0 : 5.0, validate, shouldCancel,
				                           res => AscrGainReqsFullfilled(res, loopReq, checkGm), out fdrOut);
				reportProgress(gainRef, residualRef, 50.0 * (2 * counter - 1)/5.0);
				// maxIter is used as the half-width of the residual window. It is 5 around the
				// current residual once the gain requirements hold, and 0 otherwise, which makes
				// MinimizeAscrResidual search the whole range.
				var maxIter = counter > 1 && AscrGainReqsFullfilled(fdrOut, loopReq, checkGm) ? 5 : 0;

				// The first round always searches residual; later rounds do so only when phase
				// margin or peak gain still fail.
				if (counter <= 1 || !PeakGainAndPhaseMarginFullfilled(fdrOut, loopReq))
					residualRef = MinimizeAscrResidual(gainRef, residualRef, residualRange, validate, shouldCancel,
					                                   res => PeakGainAndPhaseMarginFullfilled(res, loopReq), maxIter);

				reportProgress(gainRef, residualRef, 100.0 * counter/5.0);
			}
		}

		/// <summary>
		/// Unless phase and gain margins already hold, doubles gain from the start value and
		/// records a test point per step. It then picks the best point with FindBestAscrPoint and
		/// fits residual over the full range. After that, if fine tuning is requested or the
		/// load-step goal is not yet met, it runs up to two refine rounds with residual windows of
		/// 5 and then 2, since Math.Round(2.5) gives 2.
		/// </summary>
		private static void MaximizeAscrWithPiFilter(ref double gainRef, ref double residualRef, double gainMaxLimit,
		                                             double[] residualRange, LoopRequirements loopReq,
		                                             Func<double, double, FrequencyDomainResult> validate,
		                                             Func<double, double, bool> goalAchieved,
		                                             Action<double, double, double> reportProgress,
		                                             Func<bool> shouldCancel, bool doFineTune) {

			const int progrParts = 6;

			reportProgress(gainRef, residualRef, 0.0);

			// Doubling stops early once both margins are negative and gain has passed 16 times the
			// start.
			var gainUpper = gainRef*16.0; // Experimentally chosen!

			var fdr = validate(gainRef, residualRef);
			var testPoints = new List<AscrTestPoint> {
				new AscrTestPoint(gainRef, residualRef, fdr.GainMargin.Typ, fdr.PhaseMargin.Typ,
				                  CalcAscrGoal(fdr, loopReq, gainRef))
			};

			// progRng is the number of doublings from the start gain to the limit. For example,
			// start 50 and limit 800 give 4. It scales the doubling phase onto the first sixth of
			// progress.
			var progRng = Math.Ceiling(Math.Log(gainMaxLimit, 2) - Math.Log(gainRef, 2));

			// The loop body ends with break, so it runs at most once and acts as an if.
			while (!IsStable(fdr, loopReq, true, true, false, false)) {

				for (int progr = 0; ; progr++) {

					if (shouldCancel())
						return;

					gainRef = Math.Min(gainRef * 2.0, gainMaxLimit);

					// Residual is re-estimated at each new gain unless it already sits at the top
					// of the range.
					residualRef = residualRef < residualRange[1]
						              ? GetResidualEstimate(gainRef, validate, loopReq)
						              : residualRef;

					fdr = validate(gainRef, residualRef);
					testPoints.Add(new AscrTestPoint(gainRef, residualRef, fdr.GainMargin.Typ, fdr.PhaseMargin.Typ,
					                                 CalcAscrGoal(fdr, loopReq, gainRef)));

					if ((fdr.PhaseMargin.Typ < 0.0 && fdr.GainMargin.Typ < 0.0 && gainRef > gainUpper) ||
					    gainRef + 0.000001 >= gainMaxLimit)
						break;

					reportProgress(gainRef, residualRef, 100.0 * (0 + progr/progRng)/progrParts);
				}

				var testPoint = FindBestAscrPoint(testPoints, loopReq, validate, reportProgress, shouldCancel, progrParts);

				// Without any usable test point the method returns, leaving the last doubled gain
				// and its residual in the caller's variables.
				if (testPoint == null) return;

				gainRef = testPoint.Gain;
				residualRef = testPoint.Residual;

				residualRef = MinimizeAscrResidual(gainRef, residualRef, residualRange, validate, shouldCancel,
				                                   res => IsStable(res, loopReq, true, true, true, true), 0.0);
				reportProgress(gainRef, residualRef, 4 * 100.0/progrParts);
				break;
			}

			var lastResult = IsStable(validate(gainRef, residualRef), loopReq, true, true, true, true) &&
			                 goalAchieved(gainRef, residualRef);

			if (!doFineTune && lastResult) return;

			// Capping the range at the current residual means the refine rounds can only lower it.
			// This writes into the caller's rRange array.
			residualRange[1] = residualRef;

			for (var counter = 1; counter <= progrParts/3; counter++) {

				var previousGain = gainRef;
				var previousResidual = residualRef;
				var previousResult = lastResult;

				FrequencyDomainResult fdrOut;
				gainRef = MaximizeAscrGain(gainRef, residualRef, gainMaxLimit, 2.0, validate, shouldCancel,
				                           res => IsStable(res, loopReq, true, true, true, true), out fdrOut);

				reportProgress(gainRef, residualRef, 100.0*(3 + counter + (2*counter - 1)/4.0)/progrParts);

				residualRef = MinimizeAscrResidual(gainRef, residualRef, residualRange, validate, shouldCancel,
				                                   res => IsStable(res, loopReq, true, true, true, true),
				                                   Math.Round(5.0/counter));

				reportProgress(gainRef, residualRef, 100.0*(3 + counter + counter/2.0)/progrParts);

				lastResult = IsStable(validate(gainRef, residualRef), loopReq, true, true, true, true) &&
				             goalAchieved(gainRef, residualRef);

				// If a round loses a goal that the previous round had met, the previous pair is
				// restored.
				if (!lastResult && previousResult) {
					gainRef = previousGain;
					residualRef = previousResidual;
					return;
				}

				// Without fine tuning, the rounds stop as soon as the goal is met, or when a round
				// moved gain by at most 4 and residual by at most 2.
				if (shouldCancel() || (!doFineTune && (lastResult || IsStatusQuo(gainRef, previousGain, 4,
				                                                                 residualRef, previousResidual, 2))))
					return;
			}
		}

		/// <summary>
		/// Doubles gain, rounded to whole numbers, while isStable holds, then bisects between the
		/// last passing and first failing gain until they are within precision. Example: start 50,
		/// limit 1000, passing up to 130. Here 50 and 100 pass and 200 fails, and bisecting [100,
		/// 200] with precision 2 ends at 130. The upper bound is preferred if it passes, else the
		/// lower, and fdrOut holds the result for whichever gain is returned.
		/// </summary>
		private static double MaximizeAscrGain(double gain, double residual, double gainMaxLimit, double precision,
		                                       Func<double, double, FrequencyDomainResult> validate,
		                                       Func<bool> shouldCancel, Func<FrequencyDomainResult, bool> isStable,
		                                       out FrequencyDomainResult fdrOut) {

			gain = Math.Min(gain, gainMaxLimit);
			// gainLower starts at half the start gain without being validated; this is what bounds
			// the bisection when the start gain itself fails.
			var gainLower = gain * 0.5;
			var gainUpper = gain;

			while (!shouldCancel() && gain < gainMaxLimit && isStable(validate(gain, residual))) {
				gainLower = gain;
				gain = Math.Min(Math.Round(2*gain), gainMaxLimit);
			}

			gainUpper = gain;

			// At the limit the bisection is skipped, provided the limit itself passes.
			if (gain + 0.000001 >= gainMaxLimit) {
				fdrOut = validate(gainUpper, residual);

				if (isStable(fdrOut))
					return gainUpper;
			}

			while (!shouldCancel() && gainUpper - gainLower > precision) {
				gain = Math.Round((gainLower + gainUpper)*0.5);
				if (isStable(validate(gain, residual)))
					gainLower = gain;
				else
					gainUpper = gain;
			}

			fdrOut = validate(gainUpper, residual);
			if (isStable(fdrOut)) {
				return gainUpper;
			}

			fdrOut = validate(gainLower, residual);
			return gainLower;
		}

		/// <summary>
		/// Bisects for the smallest residual that passes isStable until the window is at most 1
		/// wide. It tests the given residual first, then window midpoints rounded to whole numbers.
		/// With searchRange above 0 the window is the residual plus or minus searchRange, clipped
		/// to rRange; for example, residual 90 with searchRange 5 gives [85, 95]. It returns rMax,
		/// the lowest passing residual found, or the window top if none passed.
		/// </summary>
		private static double MinimizeAscrResidual(double gain, double residual, double [] rRange,
		                                           Func<double, double, FrequencyDomainResult> validate,
		                                           Func<bool> shouldCancel, Func<FrequencyDomainResult, bool> isStable,
		                                           double searchRange) {

			var rMax = searchRange > 0.0 ? Math.Min(residual + searchRange, rRange.Max()) : rRange.Max();
			var rMin = searchRange > 0.0 ? Math.Max(residual - searchRange, rRange.Min()) : rRange.Min();

			var reachedMax = false;
			var reachedMin = false;

			while (!shouldCancel() && rMax - rMin > 1.0) {
				if (isStable(validate(gain, residual))) {
					rMax = residual;
					// If the window collapses at its low end, the lower bound moves a further
					// searchRange down; if it collapses at its high end, the upper bound moves up.
					// Once one direction has been widened, the other is blocked. With searchRange
					// 0 these widenings change nothing.
					if (!reachedMax && rMax <= rMin + 1.0) {
						reachedMin = true;
						rMin = Math.Max(rRange.Min(), rMin - searchRange);
					}
				}
				else {
					rMin = residual;
					if (!reachedMin && rMin >= rMax - 1.0) {
						reachedMax = true;
						rMax = Math.Min(rRange.Max(), rMax + searchRange);
					}
				}

				residual = Math.Round((rMax + rMin)*0.5);
			}

			return rMax;
		}

		/// <summary>
		/// Checks gain margin when checkGm is set, and gain at Nyquist; phase margin and peak gain
		/// are ignored.
		/// </summary>
		private static bool AscrGainReqsFullfilled(FrequencyDomainResult fdr, LoopRequirements loopReq, bool checkGm) {

			return IsStable(fdr, loopReq, false, checkGm, true, false);
		}


		/// <summary>
		/// Checks phase margin and closed-loop peak gain only.
		/// </summary>
		private static bool PeakGainAndPhaseMarginFullfilled(FrequencyDomainResult fdr, LoopRequirements loopReq) {

			return IsStable(fdr, loopReq, true, false, false, true);
		}

		/// <summary>
		/// Returns false as soon as any enabled check fails: phase or gain margin below its
		/// requirement, or closed-loop peak gain or Nyquist gain above its limit. With all flags
		/// off it returns true. Note that the parameter order puts the Nyquist check before the
		/// peak-gain check.
		/// </summary>
		private static bool IsStable(FrequencyDomainResult fdr, LoopRequirements loopReq, bool checkPm = true,
		                             bool checkGm = true, bool checkNqGain = true, bool checkPg = true) {

			return checkPm && fdr.PhaseMargin.Typ < loopReq.PhaseMargin ||
			       checkGm && fdr.GainMargin.Typ < loopReq.GainMargin ||
			       checkPg && fdr.ClosedLoopPeakGain.Typ > loopReq.PeakGain ||
			       checkNqGain && fdr.GainAtNyquist.Typ > loopReq.NyquistGain
				       ? false
				       : true;
		}

		private static bool AnyEqualsNull(params Object[] values) {
			return values.Any(v => v == null);
		}

		private static bool IsStatusQuo(double g, double gOld, double gPrec, double r, double rOld, double rPrec) {

			return Math.Abs(g - gOld) <= gPrec && Math.Abs(r - rOld) <= rPrec;
		}

		/// <summary>
		/// Keeps the doubling test points whose margins beat the requirements, relaxing both
		/// requirements in steps of a third (full, two thirds, one third, zero) until at least two
		/// qualify. It also adds the point recorded right after the highest qualifying gain.
		/// Returns null if none qualify and the single point if only one remains. Otherwise it
		/// searches the gain span between the lowest and highest of them for the best CalcAscrGoal.
		/// </summary>
		private static AscrTestPoint FindBestAscrPoint(List<AscrTestPoint> testPoints, LoopRequirements loopReq,
		                                               Func<double, double, FrequencyDomainResult> validate,
		                                               Action<double, double, double> reportProgress,
		                                               Func<bool> shouldCancel, int progrParts) {

			var tps = new List<AscrTestPoint>();

			for (var counter = 0; counter <= 3; counter++) {
				var gmReq = loopReq.GainMargin*(1.0 - counter/3.0);
				var pmReq = loopReq.PhaseMargin*(1.0 - counter/3.0);

				tps = testPoints.Where(tp => tp.Gm > gmReq && tp.Pm > pmReq).ToList();

				// If no level yields two points, tps keeps the zero-requirement result, which only
				// needs both margins positive.
				if (tps.Count >= 2) break;
			}

			if (tps.IsEmpty()) return null;

			// Let's add the next testPoint too, if one exists.
			var nextTestPointIndex = testPoints.IndexOf(tps.MaxBy(p => p.Gain)) + 1;
			if (testPoints.Count > nextTestPointIndex)
				tps.Add(testPoints[nextTestPointIndex]);

			if (tps.IsSingle()) return tps.Single();

			var resultPoints = new List<AscrTestPoint>();

			// The residual for a gain comes from the selected point with the largest gain not
			// above it, or is 118 when the gain is below all of them.
			Func<double, double> getResidual = g => {
				var rMaybe = Maybe.MaybeMax(tps.Select(tp => tp.Gain).Where(g0 => g0 <= g))
				                  .Map(g1 => tps.FirstOrDefault(tp => tp.Gain.Equals(g1)))
				                  .Map(tp => tp.Residual);
				return rMaybe.FromMaybe(118.0);
			};

			var vtp = tps.MinBy(p => p.Gain);
			var x = vtp.Gain;
			var y = vtp.Residual;
			var z = vtp.Goal;

			var e = tps.MaxBy(p => p.Gain).Gain;

			var xBest = x;
			var zBest = z;
			var zn = z;

			// The span is split into two halves, each narrowed separately and added as one result
			// point. For example, gains 50 to 400 give [50, 225] and [225, 400].
			for (var counter = 1; counter <= 2; counter++) {
				if (shouldCancel()) return new AscrTestPoint(xBest, y, 0.0, 0.0, zBest);

				var b = x + (e - x)*counter/2.0;
				var a = x + (e - x)*(counter - 1)/2.0;

				var zPrev = zn;
				// The goal at b uses the current residual y rather than getResidual. The goal at a
				// is the previous half's goal at its b.
				zn = CalcAscrGoal(validate(b, y), loopReq, b);

				var zAtB = zn;
				var zAtA = zPrev;

				var progRng = Math.Ceiling(Math.Log(b - a, 2));

				while (!shouldCancel() && b - a > 5.0) {

					reportProgress(xBest, y, 100.0*(counter + (1.0 - Math.Log(b - a, 2)/progRng))/progrParts);

					xBest = (b + a)*0.5;
					y = getResidual(xBest);
					zBest = CalcAscrGoal(validate(xBest, y), loopReq, xBest);

					// The midpoint replaces whichever end it beats, checking a first. If it beats
					// neither, the window collapses onto the better end and the loop ends.
					if (zBest > zAtA) {
						zAtA = zBest;
						a = xBest;
					}
					else if (zBest > zAtB) {
						zAtB = zBest;
						b = xBest;
					}
					else if (zAtA > zAtB) {
						zBest = zAtA;
						xBest = a;
						b = a;
					}
					else {
						zBest = zAtB;
						xBest = b;
						a = b;
					}
				}
				resultPoints.Add(new AscrTestPoint(xBest, y, 0.0, 0.0, zBest));
			}

			if (!resultPoints.IsEmpty())
				return resultPoints.MaxBy(p => p.Goal);

			return new AscrTestPoint(xBest, y, 0.0, 0.0, zBest);
		}

		/// <summary>
		/// Scores a gain: negative infinity when either margin is negative, otherwise the gain
		/// scaled by how far each failing requirement is off. Example: gain 200, phase margin 30
		/// against 45 and gain margin 6 against 10 gives 200 × 30/45 × 6/20 = 40.
		/// </summary>
		private static double CalcAscrGoal(FrequencyDomainResult fdr, LoopRequirements loopReq, double gain) {

			if (fdr.PhaseMargin.Typ < 0.0 || fdr.GainMargin.Typ < 0.0)
				return double.NegativeInfinity;
			
			var goal = gain;
			if (fdr.PhaseMargin.Typ < loopReq.PhaseMargin)
				goal *= Math.Max(fdr.PhaseMargin.Typ/loopReq.PhaseMargin, 0.0);
			if (fdr.GainMargin.Typ < loopReq.GainMargin)
				goal *= Math.Max(fdr.GainMargin.Typ/(loopReq.GainMargin*2.0), 0.0);
			if (fdr.GainAtNyquist.Typ > loopReq.NyquistGain)
				goal *= Math.Max(fdr.GainAtNyquist.Typ/loopReq.NyquistGain, 0.0);

			return goal;
		}

		/// <summary>
		/// Tries residual 100 against phase margin, gain margin and peak gain (checkPg defaults to
		/// true), then 110 against phase margin alone. Falls back to 118, the top of the search
		/// range.
		/// </summary>
		private static double GetResidualEstimate(double gain, Func<double, double, FrequencyDomainResult> validate,
		                                          LoopRequirements loopReq) {

			if (IsStable(validate(gain, 100), loopReq, true, true, false))
				return 100.0;

			if (IsStable(validate(gain, 110), loopReq, true, false, false, false))
				return 110.0;

			return 118.0;
		}

		/// <summary>
		/// The residual is stored as Damping, and both natural frequencies are set to zero.
		/// </summary>
		private static RegulatorSettings GetRegulatorSettings(double g, double r) {

			var rs = new RegulatorSettings();

			rs.NaturalFrequency = new double[2] {0.0, 0.0};
			rs.Damping = r;
			rs.Gain = g;

			return rs;
		}

		/// <summary>
		/// Immutable record of one evaluated pair. Gm and Pm hold the typical margins, and Goal
		/// holds CalcAscrGoal's score; points built during the goal search carry zero margins.
		/// </summary>
		private class AscrTestPoint {

			public double Gain { get; }
			public double Residual { get; }
			public double Gm { get; }
			public double Pm { get; }
			public double Goal { get; }

			public AscrTestPoint(double gain, double residual, double gm, double pm, double goal) {

				Gain = gain;
				Residual = residual;
				Gm = gm;
				Pm = pm;
				Goal = goal;
			}
		}

		/// <summary>
		/// Carries the final pair as X (gain) and Y (residual), together with the load-step data,
		/// for ReportProgressSolution.
		/// </summary>
		private class AscrSolution : IFunctionResult<RegOptProgressData> {

			public double X { get; }
			public double Y { get; }
			public RegOptProgressData R { get; }

			public AscrSolution(double gain, double residual, RegOptProgressData r) {

				X = gain;
				Y = residual;
				R = r;
			}
		}
	}
}
