/*
 * Works out the hydraulics of one culvert barrel by the HDS-5 method for the section whose index
 * is in Sc, reading inputs from and writing results into the shared per-section arrays.
 * GetHDS5ParametersKMcY maps an entrance to its inlet-control coefficients. ComputeCulv does not
 * call it; it reads the shared fields HDS5K, HDS5M, HDS5c, HDS5y, HDS5SCF, JLC and EquationFrom,
 * so those must hold the chosen entrance's values before it runs. BarrelSection gives the geometry
 * of a partly full box, circular or elliptical barrel, and the critical-depth and normal-depth
 * searches bisect on it. ComputeCulv takes the higher of inlet-control and outlet-control
 * headwater, then derives end depths, velocities and grade lines from whichever governs.
 */
using System;
using Express.My.Resources;

namespace Express
{
    internal static partial class Module1
    {
        /// <summary>
        /// HDS-5 inlet-control coefficients of an entrance: equation form (1 or 2), K, M, c, Y, the entrance loss
        /// coefficient Ke and the slope correction factor (-0.5, or +0.7 for mitered entrances).
        /// </summary>
        public static void GetHDS5ParametersKMcY(ExpressEnums.EnumCulvertEntrance entrance, ref short form, ref float K, ref float M, ref float c, ref float Y, ref float Ke, ref float slopeFactor)
        {
            // Each case keeps these defaults unless it overrides them: no case changes form, and
            // only the two mitered entrances replace the -0.5 slope factor.
            form = 1;
            slopeFactor = -0.5f;
            // Any entrance without a case of its own gets the default coefficients below.
            switch (entrance)
            {
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Groove_end_w_headwall__C_:
                    K = 0.0018f; M = 2.0f; c = 0.0292f; Y = 0.74f; Ke = 0.2f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Groove_end_projecting__C_:
                    K = 0.0045f; M = 2.0f; c = 0.0317f; Y = 0.69f; Ke = 0.2f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Headwall__CMP_:
                    K = 0.0078f; M = 2.0f; c = 0.0379f; Y = 0.69f; Ke = 0.5f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Mitered_to_slope__CMP_:
                    // With a slope of 0.02 this factor adds +0.014 to HW/D, where the usual -0.5
                    // adds -0.01.
                    K = 0.0210f; M = 1.33f; c = 0.0463f; Y = 0.75f; Ke = 0.7f; slopeFactor = 0.7f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Projecting__CMP_:
                    K = 0.0340f; M = 1.50f; c = 0.0553f; Y = 0.54f; Ke = 0.9f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Wingwall_flares_30_75_deg__Box_:
                    K = 0.026f; M = 1.0f; c = 0.0347f; Y = 0.81f; Ke = 0.4f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Wingwall_flares_90_15_deg__Box_:
                    K = 0.061f; M = 0.75f; c = 0.0400f; Y = 0.80f; Ke = 0.5f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Wingwall_flares_0_deg__Box_:
                    K = 0.061f; M = 0.75f; c = 0.0423f; Y = 0.82f; Ke = 0.7f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Headwall__Arch_:
                    K = 0.0083f; M = 2.0f; c = 0.0379f; Y = 0.69f; Ke = 0.5f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Mitered__Arch_:
                    K = 0.0300f; M = 1.0f; c = 0.0463f; Y = 0.75f; Ke = 0.7f; slopeFactor = 0.7f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Projecting__Arch_:
                    K = 0.0340f; M = 1.5f; c = 0.0496f; Y = 0.57f; Ke = 0.9f;
                    break;
                case ExpressEnums.EnumCulvertEntrance.ExpressApp_Groove_end_w_headwall__Ell_:
                    K = 0.0018f; M = 2.5f; c = 0.0292f; Y = 0.74f; Ke = 0.2f;
                    break;
                default:
                    // Square edge with headwall, concrete: the entrance assumed when none is chosen.
                    K = 0.0098f; M = 2.0f; c = 0.0398f; Y = 0.67f; Ke = 0.5f;
                    break;
            }
        }

        /// <summary>Flow area, wetted perimeter and top width of the barrel at a depth.</summary>
        internal static void BarrelSection(double depth, out double area, out double perimeter, out double topWidth)
        {
            int sc = Sc;
            double rise = PRISE[sc].EngValue;
            // A span of zero or less means none was entered, and the barrel is taken as round.
            double span = PSPAN[sc].EngValue > 0 ? PSPAN[sc].EngValue : rise;
            // Clamping lets callers pass any depth: 5 ft in a 4 ft barrel is treated as full.
            depth = Math.Max(0, Math.Min(depth, rise));
            if (LType[sc] == ExpressEnums.EnumLType.ExpressApp_Box)
            {
                // The top slab joins the wetted perimeter only when the box is full, and top width
                // drops to 0 then. For a 6 ft by 4 ft box at 2 ft this gives area 12, perimeter 10
                // and top width 6.
                area = span * depth;
                perimeter = span + 2 * depth + (depth >= rise ? span : 0);
                topWidth = depth >= rise ? 0 : span;
                return;
            }
            // Circular, and elliptical or arch barrels taken as the ellipse of the same rise and span.
            double theta = 2 * Math.Acos(1 - 2 * depth / rise);
            double scale = span / rise;
            // The circular segment is stretched sideways by span/rise to give the ellipse area.
            // Half full gives πD²/8 times that scale, and full gives πD²/4 times it.
            area = rise * rise / 8 * (theta - Math.Sin(theta)) * scale;
            double a = span / 2, b = rise / 2;
            // Ramanujan's approximation of the ellipse circumference; with a = b = D/2 it reduces
            // to πD.
            double fullPerimeter = Math.PI * (3 * (a + b) - Math.Sqrt((3 * a + b) * (a + 3 * b)));
            // The wetted perimeter is that circumference taken in proportion to theta. This is
            // exact for a circle and approximate for an ellipse.
            perimeter = fullPerimeter * theta / (2 * Math.PI);
            // The surface chord span·sin(theta/2) gives the full span at half depth and 0 when
            // full.
            topWidth = depth >= rise ? 0 : span * Math.Sin(theta / 2);
        }

        /// <summary>Critical depth of the barrel for a flow (the full rise when the flow exceeds full critical flow).</summary>
        internal static double BarrelCriticalDepth(double q)
        {
            double rise = PRISE[Sc].EngValue;
            double lo = 0, hi = rise;
            // Bisects on the critical-flow condition Q²T/(gA³) = 1; 100 halvings narrow the
            // bracket far below float precision.
            for (int i = 0; i < 100; i++)
            {
                double mid = (lo + hi) / 2;
                BarrelSection(mid, out double a, out _, out double t);
                // A value above 1 means the flow is supercritical at this depth, so critical depth
                // lies deeper. A zero top width (full barrel) also pushes the search up.
                if (t <= 0 || q * q * t / (G * a * a * a) > 1)
                {
                    lo = mid;
                }
                else
                {
                    hi = mid;
                }
            }
            // A flow too large to reach critical depth inside the barrel drives lo toward the
            // rise, so the result is the rise.
            return Math.Min(rise, (lo + hi) / 2);
        }

        /// <summary>Normal depth of the barrel for a flow (the full rise when the barrel flows full).</summary>
        internal static double BarrelNormalDepth(double q, double slope)
        {
            double rise = PRISE[Sc].EngValue;
            double n = NVC[Sc];
            // A flat or adverse slope has no normal depth, so the barrel is reported as full.
            if (slope <= 0)
            {
                return rise;
            }
            // The search is capped at 0.938 of the rise. A flow larger than the barrel carries at
            // that depth drives lo to the cap.
            double lo = 0, hi = rise * 0.938;
            for (int i = 0; i < 100; i++)
            {
                double mid = (lo + hi) / 2;
                BarrelSection(mid, out double a, out double p, out _);
                // Manning's equation in US units, 1.486/n·A·R^(2/3)·S^(1/2). A zero perimeter at
                // zero depth gives zero flow instead of a division by zero.
                double flow = p > 0 ? ManEq / n * a * Math.Pow(a / p, 2.0 / 3.0) * Math.Sqrt(slope) : 0;
                if (flow < q)
                {
                    lo = mid;
                }
                else
                {
                    hi = mid;
                }
            }
            double depth = (lo + hi) / 2;
            // A result that reached the cap is reported as the full rise.
            return depth >= rise * 0.938 - 1e-6 ? rise : depth;
        }

        /// <summary>
        /// Hydraulics of one barrel carrying QCH (HDS-5). Headwater is the higher of inlet control
        /// (HW/D = Hc/D + K (Q/(A D^0.5))^M + Ks S unsubmerged, c (Q/(A D^0.5))^2 + Y + Ks S submerged, straight-line
        /// between 3.5 and 4.0) and outlet control (tailwater or (dc + D)/2 at the outlet, whichever is higher, plus
        /// the full-flow losses (1 + Ke + 29 n^2 L / R^1.33) V^2/2g). Results: HGJ (headwater elevation), HGJ1/HGJ2
        /// (inlet and outlet control headwater), InlControl, InletControl (inlet control HW/D), depths, velocities,
        /// hydraulic grade and energy elevations at both ends.
        /// </summary>
        public static void ComputeCulv()
        {
            int sc = Sc;
            double q = QCH[sc].EngValue;
            double rise = PRISE[sc].EngValue;
            double length = RLC[sc].EngValue;
            double n = NVC[sc];
            // Reset on every call and set only when the inputs rule out a calculation; results
            // then keep their earlier values.
            ErrorCalcStop = false;
            if (rise <= 0 || length <= 0 || n <= 0 || q <= 0)
            {
                ErrorCalcStop = true;
                return;
            }
            if (PSPAN[sc].EngValue <= 0)
            {
                PSPAN[sc].EngValue = (float)rise;
            }
            double invDn = INVD[sc].EngValue;
            // An upstream invert of zero or less counts as not entered and is built from the
            // stored slope. INVD 100, SLINV 0.01 and length 50 give 100.5.
            if (INVU[sc].EngValue <= 0)
            {
                INVU[sc].EngValue = (float)(invDn + SLINV[sc] * length);
            }
            double invUp = INVU[sc].EngValue;
            // The slope is recomputed from the two inverts and stored, so an entered upstream
            // invert overrides any stored slope.
            double slope = (invUp - invDn) / length;
            SLINV[sc] = (float)slope;

            BarrelSection(rise, out double fullArea, out double fullPerimeter, out _);
            double dc = BarrelCriticalDepth(q);
            double dn = BarrelNormalDepth(q, slope);

            // Inlet control.
            BarrelSection(dc, out double ac, out _, out _);
            double vc = q / ac;
            // Specific energy at critical depth, the Hc of the form 1 equation.
            double hc = dc + vc * vc / (2 * G);
            double ratio = q / (fullArea * Math.Sqrt(rise));
            // Form 2 leaves out both Hc/D and the slope term.
            double unsubmerged = EquationFrom == 2
                ? HDS5K * Math.Pow(ratio, HDS5M)
                : hc / rise + HDS5K * Math.Pow(ratio, HDS5M) + HDS5SCF * slope;
            double submerged = HDS5c * ratio * ratio + HDS5y + HDS5SCF * slope;
            double hwRatio;
            // Between ratios 3.5 and 4.0, HW/D runs on a straight line from the unsubmerged value
            // to the submerged one. A ratio of 3.75 gives their mean.
            if (ratio <= 3.5)
            {
                hwRatio = unsubmerged;
            }
            else if (ratio >= 4.0)
            {
                hwRatio = submerged;
            }
            else
            {
                double u = EquationFrom == 2
                    ? HDS5K * Math.Pow(3.5, HDS5M)
                    : hc / rise + HDS5K * Math.Pow(3.5, HDS5M) + HDS5SCF * slope;
                // 16 is 4.0 squared, the submerged equation evaluated at the upper end.
                double s = HDS5c * 16.0 + HDS5y + HDS5SCF * slope;
                hwRatio = u + (s - u) * (ratio - 3.5) / 0.5;
            }
            double inletHw = invUp + hwRatio * rise;

            // Tailwater.
            string start = StartHG[sc] ?? string.Empty;
            double tailwater;
            if (start == Resources.ExpressApp_Normal || start.Length == 0)
            {
                tailwater = invDn + dn;
            }
            else if (start == Resources.ExpressApp_Crown)
            {
                tailwater = invDn + rise;
            }
            else if (start == Resources.ExpressApp__dc_D__2 || start == Resources.MainMenu__dc_D__2)
            {
                tailwater = invDn + (dc + rise) / 2;
            }
            else
            {
                // Other text is read as an elevation. Text without a leading number gives 0, and
                // the floor then puts tailwater at the downstream invert.
                tailwater = HHVal(start);
                if (tailwater < invDn)
                {
                    tailwater = invDn;
                }
            }

            // Outlet control.
            double vFull = q / fullArea;
            double rFull = fullArea / fullPerimeter;
            // JLC serves as Ke. Ke 0.5, n 0.012, L 100 and R 1 give 1 + 0.5 + 0.4176 = 1.918
            // velocity heads.
            double losses = (1 + JLC + 29 * n * n * length / Math.Pow(rFull, 1.33)) * vFull * vFull / (2 * G);
            // The head at the outlet is the higher of the tailwater depth and (dc + D)/2:
            // tailwater depth 1, dc 2 and D 4 give 3.
            double ho = Math.Max(tailwater - invDn, (dc + rise) / 2);
            double outletHw = invDn + ho + losses;

            // Equal headwaters count as inlet control.
            bool inletControls = inletHw >= outletHw;
            double hw = Math.Max(inletHw, outletHw);

            // Depths at both ends.
            double depthDn;
            double depthUp;
            if (inletControls)
            {
                // Under inlet control the inlet runs at critical depth. The outlet takes the
                // tailwater depth, bounded below by normal depth and above by the rise.
                depthUp = dc;
                depthDn = Math.Min(rise, Math.Max(dn, Math.Min(tailwater - invDn, rise)));
                if (dn < dc && tailwater - invDn < dn)
                {
                    depthDn = dn;
                }
            }
            else
            {
                // Under outlet control the outlet depth is tailwater, bounded by critical depth
                // and the rise. The inlet depth is headwater less (1 + Ke) outlet velocity heads,
                // bounded the same way.
                depthDn = Math.Min(rise, Math.Max(dc, tailwater - invDn));
                BarrelSection(depthDn, out double aDn, out _, out _);
                double vDn = q / aDn;
                depthUp = Math.Min(rise, Math.Max(dc, hw - invUp - (1 + JLC) * vDn * vDn / (2 * G)));
            }
            BarrelSection(depthUp, out double areaUp, out _, out _);
            BarrelSection(depthDn, out double areaDn, out _, out _);
            double velUp = q / areaUp;
            double velDn = q / areaDn;

            HGJ[sc].EngValue = (float)hw;
            HGJ1[sc] = (float)inletHw;
            HGJ2[sc] = (float)outletHw;
            HVJ1[sc] = (float)(velUp * velUp / (2 * G));
            HVJ2[sc] = (float)(velDn * velDn / (2 * G));
            InlControl[sc] = inletControls;
            InletControl[sc] = (float)hwRatio;
            DEPU[sc] = (float)depthUp;
            DEPD[sc] = (float)depthDn;
            VUP[sc].EngValue = (float)velUp;
            VDN[sc].EngValue = (float)velDn;
            HGUP[sc].EngValue = (float)(invUp + depthUp);
            HGDN[sc].EngValue = (float)(invDn + depthDn);
            EGU[sc] = (float)(invUp + depthUp + velUp * velUp / (2 * G));
            EGD[sc] = (float)(invDn + depthDn + velDn * velDn / (2 * G));
            // No velocity head is added at the headwater.
            EGJ[sc] = (float)hw;
            // This method locates no hydraulic jump, so the jump flag, position and length are
            // cleared.
            Jump[sc] = false;
            JmpLoc[sc] = 0;
            JmpLen[sc] = 0;
        }
    }
}
