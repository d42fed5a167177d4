/*
 * Finds gutter flow depth, spread, velocity and flow-share ratios for a street section by stepping
 * the water depth upward until a Manning-type flow reaches a target discharge. Most routines take
 * the section index J and target flow TOTQ from shared static fields and write results into
 * Module1 arrays at index J. The bypass variants use QBY[J] as the target but take geometry from
 * Module1.Sc and write GSpread and GDepth. The curb-and-gutter routines all solve through
 * ProximateFlowCalc, which adds a gutter band and an outside band computed by ComputeFlow, while
 * the Drop routines search a symmetric trapezoid instead. Callers must set J and TOTQ, and
 * DepSlope when the local depression is used, before calling.
 */
#pragma warning disable 109
namespace Express {
	internal sealed partial class Module3 {
		/// <summary>
		/// Ratio left by the last routine that sets it: flow inside the gutter or grate width over
		/// total flow, or, in SpreadDrop, grate width over gutter width plus depth times inverse
		/// slope.
		/// </summary>
		private static float Eo;

		/// <summary>
		/// Target discharge for section J; routines write it back unchanged because
		/// ProximateFlowCalc never assigns its totalQ.
		/// </summary>
		private static float TOTQ;

		/// <summary>
		/// Section index for the non-bypass routines; the bypass routines still read QBY at this
		/// index.
		/// </summary>
		private static short J;

		/// <summary>
		/// Cross slope across the gutter width when the local depression is included; also divides
		/// curb depth for InletSpread when water stays inside the gutter, so zero there gives an
		/// infinite spread.
		/// </summary>
		private static float DepSlope;

		/// <summary>
		/// Coefficient tables with slot 0 zero and slots 1 to 7 filled; ComputeSplashOverVelocity
		/// reads only slot 3 of K1 to K4.
		/// </summary>
		private static float[] K1 = new float[] { 0f, 0.03026f, 1.7607f, 2.2186f, 0.735f, 0.2814f, 0.505f, 0.9883f };

		private static float[] K2 = new float[] { 0f, 4.8506f, 3.1172f, 4.0314f, 2.4366f, 2.2776f, 2.344f, 2.6245f };

		private static float[] K3 = new float[] { 0f, -1.3132f, -0.4506f, -0.6245f, -0.2649f, -0.1789f, -0.2f, -0.3589f };

		private static float[] K4 = new float[] { 0f, 0.1522f, 0.0333f, 0.0556f, 0.0178f, 0.01f, 0.0144f, 0.0289f };

		/// <summary>
		/// Solves the bypass flow QBY[J] on section Sc's geometry with the gutter slope INSW
		/// (depression ignored). Float locals are widened to double for the solve and narrowed
		/// back, so QBY[J] is rewritten with the same value.
		/// </summary>
		public static void BypSpread() {
			ref float bypassFlow = ref Module1.QBY[(int)J];
			float curbDepth = default;
			float edgeDepth = default;
			float gutterFlow = default;
			float outsideFlow = default;
			double totalQ = bypassFlow;
			double curbDepthValue = curbDepth;
			double edgeDepthValue = edgeDepth;
			double gutterFlowValue = gutterFlow;
			double outsideFlowValue = outsideFlow;
			ProximateFlowCalc(ref totalQ, ref curbDepthValue, ref edgeDepthValue, ref gutterFlowValue, ref outsideFlowValue, Module1.Sc, true);
			outsideFlow = (float)outsideFlowValue;
			gutterFlow = (float)gutterFlowValue;
			edgeDepth = (float)edgeDepthValue;
			curbDepth = (float)curbDepthValue;
			bypassFlow = (float)totalQ;
			// Example: edge depth 0.05, INSX 0.02, gutter width 2 gives spread 0.05 / 0.02 + 2 =
			// 4.5; with no water past the edge, curb depth 0.12 over INSW 0.08 gives 1.5.
			if (edgeDepth > 0f) {
				Module1.GSpread = edgeDepth / Module1.INSX[(int)Module1.Sc] + Module1.INGW[(int)Module1.Sc].EngValue;
			} else {
				Module1.GSpread = curbDepth / Module1.INSW[(int)Module1.Sc];
			}
			Module1.GDepth = curbDepth;
		}

		/// <summary>
		/// Steps depth from one step up to 10 × SIFeet and stops at the first depth whose Manning
		/// flow in a symmetric trapezoid (bottom INGW, side run 1/INSW per unit rise) reaches
		/// QBY[J]. If none does, the loop leaves depth one step past the limit and that depth is
		/// used.
		/// </summary>
		public static void BypSpreadDrop() {
			float inverseSlope;
			float flow;
			float depth;
			float area;
			float step;
			// The step is always positive, so ascending is true and the loop only counts upward.
			if (Module1.GoMetric) {
				step = 0.001f;
			} else {
				step = 0.01f;
			}
			float start = step;
			float limit = 10f * Module1.SIFeet;
			float increment = step;
			bool ascending = increment >= 0f;
			depth = start;
			while (ascending ? depth <= limit : depth >= limit) {
				inverseSlope = 1f / Module1.INSW[(int)Module1.Sc];
				float gutterWidth = Module1.INGW[(int)Module1.Sc].EngValue;
				// Wetted perimeter: bottom width plus two sides of length depth × sqrt(1 + z²);
				// flow holds it until the area is known.
				flow = (float)(gutterWidth + 2f * depth * System.Math.Pow(1d + System.Math.Pow((double)inverseSlope, 2d), 0.5));
				// Area = W·d + z·d², the bottom rectangle plus two side triangles of z·d²/2 each.
				area = (float)(gutterWidth * depth + inverseSlope * System.Math.Pow((double)depth, 2d));
				// From here: hydraulic radius A/P, then Q = A · R^0.67 · S^0.5 · ManEq / n.
				flow = area / flow;
				flow = (float)System.Math.Pow((double)flow, 0.67);
				flow = (float)(flow * System.Math.Pow((double)Module1.INGS[(int)Module1.Sc], 0.5));
				flow *= area;
				flow = flow * Module1.ManEq / Module1.GUTTERNV[(int)Module1.Sc];
				if (flow >= Module1.QBY[(int)J]) {
					break;
				}
				depth += increment;
			}
			// Example: depth 0.1, INSX 0.02, gutter width 2 gives 2 × 0.1 / 0.02 + 2 = 12.
			Module1.GSpread = 2f * depth / Module1.INSX[(int)Module1.Sc] + Module1.INGW[(int)Module1.Sc].EngValue;
			Module1.GDepth = depth;
		}

		/// <summary>
		/// Copies each positive parameter of section Sc into its Module1 default; a zero or
		/// negative value leaves the previous default in place.
		/// </summary>
		public static void SetInletDefaults() {
			if ((double)Module1.INL[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DInletLength = Module1.INL[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.INTH[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DThroatHt = Module1.INTH[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.GAREA[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DGrateArea = Module1.GAREA[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.GTW[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DGrateWidth = Module1.GTW[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.GTL[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DGrateLength = Module1.GTL[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.INSW[(int)Module1.Sc] > 0.0) {
				Module1.DSw = Module1.INSW[(int)Module1.Sc];
			}
			if ((double)Module1.INSX[(int)Module1.Sc] > 0.0) {
				Module1.DSx = Module1.INSX[(int)Module1.Sc];
			}
			if ((double)Module1.DEPINL[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DDepression = Module1.DEPINL[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.INGW[(int)Module1.Sc].EngValue > 0.0) {
				Module1.DGutterWidth = Module1.INGW[(int)Module1.Sc].EngValue;
			}
			if ((double)Module1.GUTTERNV[(int)Module1.Sc] > 0.0) {
				Module1.DGutterNv = Module1.GUTTERNV[(int)Module1.Sc];
			}
		}

		/// <summary>
		/// Same trapezoid depth search as BypSpreadDrop, but for section J against TOTQ; also sets
		/// GutterVel and Eo from the area and inverse slope of the last iteration.
		/// </summary>
		public static void SpreadDrop() {
			// Initialised because the loop may not run: if 10 × SIFeet is below the first step,
			// area stays 0 and the float division for GutterVel gives infinity or NaN.
			float inverseSlope = default;
			float flow;
			float depth;
			float area = default;
			float step;
			if (Module1.GoMetric) {
				step = 0.001f;
			} else {
				step = 0.01f;
			}
			float start = step;
			float limit = 10f * Module1.SIFeet;
			float increment = step;
			bool ascending = increment >= 0f;
			depth = start;
			while (ascending ? depth <= limit : depth >= limit) {
				inverseSlope = 1f / Module1.INSW[(int)J];
				float gutterWidth = Module1.INGW[(int)J].EngValue;
				flow = (float)(gutterWidth + 2f * depth * System.Math.Pow(1d + System.Math.Pow((double)inverseSlope, 2d), 0.5));
				area = (float)(gutterWidth * depth + inverseSlope * System.Math.Pow((double)depth, 2d));
				flow = area / flow;
				flow = (float)System.Math.Pow((double)flow, 0.67);
				flow = (float)(flow * System.Math.Pow((double)Module1.INGS[(int)J], 0.5));
				flow *= area;
				flow = flow * Module1.ManEq / Module1.GUTTERNV[(int)J];
				if (flow >= TOTQ) {
					break;
				}
				depth += increment;
			}
			Module1.InletSpread[(int)J] = 2f * depth / Module1.INSX[(int)J] + Module1.INGW[(int)J].EngValue;
			Module1.InletDepth[(int)J] = depth;
			Module1.GutterVel = TOTQ / area;
			// Example: GTW 2, gutter width 2, depth 0.1, inverse slope 12.5 gives 2 / 3.25 ≈
			// 0.615.
			Eo = Module1.GTW[(int)J].EngValue / (Module1.INGW[(int)J].EngValue + depth * inverseSlope);
		}

		/// <summary>
		/// Manning flow of a triangular section written in depth: Kc·(d1^(8/3) − d2^(8/3))·√S /
		/// (n·Sx). With depthUp 0 it is the whole triangle; the difference is the flow of the band
		/// between the two depths, so the gutter band and the outside part can be added. Example:
		/// d1 0.2, d2 0 gives 0.2^(8/3) ≈ 0.0137 times Kc·√S/(n·Sx).
		/// </summary>
		private static double ComputeFlow(double longitudinalSlope, double manningCoefficient, double crossSlope, double gutterDepth, double depthUp) {
			double exponent = 2.6666666666666665;
			return Module1.GutterKc * (System.Math.Pow(gutterDepth, exponent) - System.Math.Pow(depthUp, exponent)) * System.Math.Pow(longitudinalSlope, 0.5) / (manningCoefficient * crossSlope);
		}

		/// <summary>
		/// Steps curb depth from one step up to 5.0 and stops at the first depth where gutter-band
		/// plus outside flow reaches totalQ. Outputs are that iteration's values; if totalQ is
		/// never reached they come from the last step near 5.0. totalQ is only read. A call can run
		/// up to 50,000 steps, or 500,000 in metric mode.
		/// </summary>
		private static void ProximateFlowCalc(ref double totalQ, ref double out_dd1, ref double out_dd2, ref double out_Qw, ref double out_Qx, short index, bool bIgnoreLocalDepression = true) {
			double gutterDrop;
			double depth;
			double step;
			double curbDepth = default;
			double edgeDepth = default;
			double gutterFlow = default;
			double outsideFlow = default;
			short idx = index;
			if (Module1.GoMetric) {
				step = 1E-05;
			} else {
				step = 0.0001;
			}
			// Including the depression uses DepSlope across the gutter width; ignoring it uses the
			// normal gutter slope INSW.
			float crossSlope = DepSlope;
			if (bIgnoreLocalDepression) {
				crossSlope = Module1.INSW[(int)idx];
			}
			// Curb-to-edge drop. Example: slope 0.08, width 2 gives 0.16; at curb depth 0.10 the
			// edge depth is −0.06, clamped to 0 so all flow is in the gutter band; at 0.25 the
			// edge depth is 0.09 and the outside part flows at INSX.
			gutterDrop = crossSlope * Module1.INGW[(int)idx].EngValue;
			double start = step;
			double increment = step;
			bool ascending = increment >= 0.0;
			depth = start;
			while (ascending ? depth <= 5.0 : depth >= 5.0) {
				curbDepth = depth;
				edgeDepth = depth - gutterDrop;
				if (edgeDepth < 0.0) {
					edgeDepth = 0.0;
					outsideFlow = 0.0;
					gutterFlow = ComputeFlow(Module1.INGS[(int)idx], Module1.GUTTERNV[(int)idx], crossSlope, curbDepth, edgeDepth);
				} else {
					outsideFlow = ComputeFlow(Module1.INGS[(int)idx], Module1.GUTTERNV[(int)idx], Module1.INSX[(int)idx], edgeDepth, 0.0);
					gutterFlow = ComputeFlow(Module1.INGS[(int)idx], Module1.GUTTERNV[(int)idx], crossSlope, curbDepth, edgeDepth);
				}
				if (gutterFlow + outsideFlow >= totalQ) {
					break;
				}
				depth += increment;
			}
			out_dd1 = curbDepth;
			out_dd2 = edgeDepth;
			out_Qw = gutterFlow;
			out_Qx = outsideFlow;
		}

		/// <summary>
		/// Solves section J for TOTQ and fills inlet and gutter spread and depth, GutterVel and Eo.
		/// The default uses DepSlope; with bIgnoreLocalDepression true the solve uses INSW and
		/// DEPINL / InchPerFt is then added to InletDepth.
		/// </summary>
		public static void SpreadCalcForCurbOpeningOnGrade(bool bIgnoreLocalDepression = false) {
			double curbDepth = default;
			double edgeDepth = default;
			double gutterFlow = default;
			double outsideFlow = default;
			double flowArea;
			double totalQ = TOTQ;
			ProximateFlowCalc(ref totalQ, ref curbDepth, ref edgeDepth, ref gutterFlow, ref outsideFlow, J, bIgnoreLocalDepression);
			TOTQ = (float)totalQ;
			// Share of flow inside the gutter width; a TOTQ of zero makes it NaN or infinite.
			Eo = (float)(gutterFlow / TOTQ);
			if (edgeDepth > 0.0) {
				Module1.InletSpread[(int)J] = (float)(edgeDepth / Module1.INSX[(int)J] + Module1.INGW[(int)J].EngValue);
				Module1.GutterSpread[(int)J] = (float)(edgeDepth / Module1.INSX[(int)J] + Module1.INGW[(int)J].EngValue);
				// Gutter-width area as a trapezoid: curb and edge depths averaged across the
				// width.
				flowArea = (curbDepth + edgeDepth) * Module1.INGW[(int)J].EngValue * 0.5;
				// When the grate is narrower than the gutter, Eo is scaled by the area over the
				// grate width, (2·curbDepth − INSW·GTW)·GTW/2, over the gutter area; this must run
				// before the outside triangle is added. Example: curb 0.2, INSW 0.08, GTW 1.5
				// gives 0.28 × 0.75 = 0.21.
				if (Module1.INGW[(int)J].EngValue > Module1.GTW[(int)J].EngValue & Module1.GTW[(int)J].EngValue > 0f) {
					Eo = (float)(Eo * ((curbDepth * 2.0 - Module1.INSW[(int)J] * Module1.GTW[(int)J].EngValue) * Module1.GTW[(int)J].EngValue) * 0.5 / flowArea);
				}
				// Adds the triangle of water outside the gutter width, giving the total area for
				// GutterVel.
				flowArea += edgeDepth * (Module1.GutterSpread[(int)J] - Module1.INGW[(int)J].EngValue) * 0.5;
			} else {
				Module1.GutterSpread[(int)J] = (float)(curbDepth / Module1.INSW[(int)J]);
				// Water within the gutter: gutter spread uses INSW, inlet spread uses DepSlope.
				Module1.InletSpread[(int)J] = (float)(curbDepth / DepSlope);
				flowArea = curbDepth * Module1.GutterSpread[(int)J] * 0.5;
				// Scales only when the spread exceeds the grate width, the gutter is wider than
				// the grate and a grate width is set.
				if ((double)Module1.GutterSpread[(int)J] > (double)Module1.GTW[(int)J].EngValue & Module1.INGW[(int)J].EngValue > Module1.GTW[(int)J].EngValue & (double)Module1.GTW[(int)J].EngValue > 0.0) {
					Eo = (float)(Eo * ((curbDepth * 2.0 - Module1.INSW[(int)J] * Module1.GTW[(int)J].EngValue) * Module1.GTW[(int)J].EngValue) * 0.5 / flowArea);
				}
			}
			Module1.InletDepth[(int)J] = (float)curbDepth;
			Module1.GutterDepth[(int)J] = (float)curbDepth;
			Module1.GutterVel = (float)(TOTQ / flowArea);
			if (bIgnoreLocalDepression) {
				Module1.InletDepth[(int)J] = Module1.InletDepth[(int)J] + Module1.DEPINL[(int)J].EngValue / Module1.InchPerFt;
			}
		}

		/// <summary>
		/// Gutter-only double version: always solves with INSW through ProximateFlowCalc's default
		/// flag and sets GutterSpread, GutterDepth, GutterVel and Eo for J, leaving inlet values
		/// alone.
		/// </summary>
		public static void GutterCalcForCurbOpeningOnGrade() {
			double curbDepth = default;
			double edgeDepth = default;
			double gutterFlow = default;
			double outsideFlow = default;
			double flowArea;
			double totalQ = TOTQ;
			ProximateFlowCalc(ref totalQ, ref curbDepth, ref edgeDepth, ref gutterFlow, ref outsideFlow, J);
			TOTQ = (float)totalQ;
			Eo = (float)(gutterFlow / TOTQ);
			if (edgeDepth > 0.0) {
				Module1.GutterSpread[(int)J] = (float)(edgeDepth / Module1.INSX[(int)J] + Module1.INGW[(int)J].EngValue);
				flowArea = (curbDepth + edgeDepth) * Module1.INGW[(int)J].EngValue * 0.5;
				if (Module1.INGW[(int)J].EngValue > Module1.GTW[(int)J].EngValue & Module1.GTW[(int)J].EngValue > 0f) {
					Eo = (float)(Eo * ((curbDepth * 2.0 - Module1.INSW[(int)J] * Module1.GTW[(int)J].EngValue) * Module1.GTW[(int)J].EngValue) * 0.5 / flowArea);
				}
				flowArea += edgeDepth * (Module1.GutterSpread[(int)J] - Module1.INGW[(int)J].EngValue) * 0.5;
			} else {
				Module1.GutterSpread[(int)J] = (float)(curbDepth / Module1.INSW[(int)J]);
				flowArea = curbDepth * Module1.GutterSpread[(int)J] * 0.5;
				if ((double)Module1.GutterSpread[(int)J] > (double)Module1.GTW[(int)J].EngValue & Module1.INGW[(int)J].EngValue > Module1.GTW[(int)J].EngValue & (double)Module1.GTW[(int)J].EngValue > 0.0) {
					Eo = (float)(Eo * ((curbDepth * 2.0 - Module1.INSW[(int)J] * Module1.GTW[(int)J].EngValue) * Module1.GTW[(int)J].EngValue) * 0.5 / flowArea);
				}
			}
			Module1.GutterDepth[(int)J] = (float)curbDepth;
			Module1.GutterVel = (float)(TOTQ / flowArea);
		}

		/// <summary>
		/// Double version of BypSpread: same solve on section Sc with INSW for QBY[J], writing
		/// GSpread and GDepth.
		/// </summary>
		public static void BypSpreadCalcForCurbOpeningOnGrade() {
			ref float bypassFlow = ref Module1.QBY[(int)J];
			double curbDepth = default;
			double edgeDepth = default;
			double gutterFlow = default;
			double outsideFlow = default;
			double totalQ = bypassFlow;
			ProximateFlowCalc(ref totalQ, ref curbDepth, ref edgeDepth, ref gutterFlow, ref outsideFlow, Module1.Sc);
			bypassFlow = (float)totalQ;
			if (edgeDepth > 0.0) {
				Module1.GSpread = (float)(edgeDepth / Module1.INSX[(int)Module1.Sc] + Module1.INGW[(int)Module1.Sc].EngValue);
			} else {
				Module1.GSpread = (float)(curbDepth / Module1.INSW[(int)Module1.Sc]);
			}
			Module1.GDepth = (float)curbDepth;
		}

		/// <summary>
		/// Float inlet-side counterpart of SpreadCalcForCurbOpeningOnGrade: sets InletSpread,
		/// InletDepth and a GutterVel, then calls GutterCalc, which re-solves with INSW and
		/// overwrites GutterVel, Eo, GutterSpread and GutterDepth, so the velocity left afterwards
		/// is GutterCalc's.
		/// </summary>
		public static void SPREADCALC(bool bIgnoreLocalDepression = false) {
			float curbDepth = default;
			float edgeDepth = default;
			float gutterFlow = default;
			float outsideFlow = default;
			float flowArea;
			double totalQ = TOTQ;
			double curbDepthValue = curbDepth;
			double edgeDepthValue = edgeDepth;
			double gutterFlowValue = gutterFlow;
			double outsideFlowValue = outsideFlow;
			ProximateFlowCalc(ref totalQ, ref curbDepthValue, ref edgeDepthValue, ref gutterFlowValue, ref outsideFlowValue, J, bIgnoreLocalDepression);
			outsideFlow = (float)outsideFlowValue;
			gutterFlow = (float)gutterFlowValue;
			edgeDepth = (float)edgeDepthValue;
			curbDepth = (float)curbDepthValue;
			TOTQ = (float)totalQ;
			if (edgeDepth > 0f) {
				Module1.InletSpread[(int)J] = edgeDepth / Module1.INSX[(int)J] + Module1.INGW[(int)J].EngValue;
				// Area in three pieces: the outside triangle, edge depth times gutter width, and
				// the triangle of extra curb depth over the gutter; together they equal the
				// trapezoid plus outside triangle used elsewhere.
				flowArea = (float)(edgeDepth * (Module1.InletSpread[(int)J] - Module1.INGW[(int)J].EngValue) * 0.5);
				flowArea += edgeDepth * Module1.INGW[(int)J].EngValue;
				flowArea = (float)(flowArea + (curbDepth - edgeDepth) * Module1.INGW[(int)J].EngValue * 0.5);
			} else {
				Module1.InletSpread[(int)J] = curbDepth / DepSlope;
				flowArea = (float)(curbDepth * Module1.InletSpread[(int)J] * 0.5);
			}
			Module1.InletDepth[(int)J] = curbDepth;
			Module1.GutterVel = TOTQ / flowArea;
			GutterCalc();
			// Runs after GutterCalc, which leaves InletDepth alone, so the depression is added
			// once.
			if (bIgnoreLocalDepression) {
				Module1.InletDepth[(int)J] = Module1.InletDepth[(int)J] + Module1.DEPINL[(int)J].EngValue / Module1.InchPerFt;
			}
		}

		/// <summary>
		/// Float version of GutterCalcForCurbOpeningOnGrade with the same steps and outputs.
		/// </summary>
		public static void GutterCalc() {
			float curbDepth = default;
			float edgeDepth = default;
			float gutterFlow = default;
			float outsideFlow = default;
			float flowArea;
			double totalQ = TOTQ;
			double curbDepthValue = curbDepth;
			double edgeDepthValue = edgeDepth;
			double gutterFlowValue = gutterFlow;
			double outsideFlowValue = outsideFlow;
			ProximateFlowCalc(ref totalQ, ref curbDepthValue, ref edgeDepthValue, ref gutterFlowValue, ref outsideFlowValue, J);
			outsideFlow = (float)outsideFlowValue;
			gutterFlow = (float)gutterFlowValue;
			edgeDepth = (float)edgeDepthValue;
			curbDepth = (float)curbDepthValue;
			TOTQ = (float)totalQ;
			Eo = gutterFlow / TOTQ;
			if (edgeDepth > 0f) {
				Module1.GutterSpread[(int)J] = edgeDepth / Module1.INSX[(int)J] + Module1.INGW[(int)J].EngValue;
				flowArea = (float)((curbDepth + edgeDepth) * Module1.INGW[(int)J].EngValue * 0.5);
				if (Module1.INGW[(int)J].EngValue > Module1.GTW[(int)J].EngValue & Module1.GTW[(int)J].EngValue > 0f) {
					Eo = (float)(Eo * ((curbDepth * 2f - Module1.INSW[(int)J] * Module1.GTW[(int)J].EngValue) * Module1.GTW[(int)J].EngValue) * 0.5 / flowArea);
				}
				flowArea = (float)(flowArea + edgeDepth * (Module1.GutterSpread[(int)J] - Module1.INGW[(int)J].EngValue) * 0.5);
			} else {
				Module1.GutterSpread[(int)J] = curbDepth / Module1.INSW[(int)J];
				flowArea = (float)(curbDepth * Module1.GutterSpread[(int)J] * 0.5);
				if ((double)Module1.GutterSpread[(int)J] > (double)Module1.GTW[(int)J].EngValue & Module1.INGW[(int)J].EngValue > Module1.GTW[(int)J].EngValue & (double)Module1.GTW[(int)J].EngValue > 0.0) {
					Eo = (float)(Eo * ((curbDepth * 2f - Module1.INSW[(int)J] * Module1.GTW[(int)J].EngValue) * Module1.GTW[(int)J].EngValue) * 0.5 / flowArea);
				}
			}
			Module1.GutterDepth[(int)J] = curbDepth;
			Module1.GutterVel = TOTQ / flowArea;
		}

		/// <summary>
		/// Extra drop across the gutter from its slope exceeding the cross slope: (Sw − Sx) ×
		/// width, or 0 when the gutter is not steeper or has no width. Example: Sw 0.08, Sx 0.02,
		/// width 2 gives 0.12.
		/// </summary>
		public static float GetGutterDepression(float Sw, float Sx, float GutterWidth) {
			float depression = 0f;
			if (Sw > Sx & (double)GutterWidth > 0.0) {
				depression = (Sw - Sx) * GutterWidth;
			}
			return depression;
		}

		/// <summary>
		/// Cubic in grate length with the slot-3 coefficients: K1 + K2·L + K3·L² + K4·L³. Example:
		/// L 2 gives 2.2186 + 8.0628 − 2.498 + 0.4448 ≈ 8.228.
		/// </summary>
		public static float ComputeSplashOverVelocity(float GrateLength) {
			return (float)(K1[3] + K2[3] * GrateLength + K3[3] * System.Math.Pow(GrateLength, 2.0) + K4[3] * System.Math.Pow(GrateLength, 3.0));
		}
	}
}
