using System;

namespace Express
{
    /// <summary>Weir hydraulics: flow over rectangular, compound, circular, V-notch, trapezoidal (Cipoletti) and proportional weirs.</summary>
    internal static class Module5
    {
        /// <summary>The usual coefficient of the weir type and crest chosen (US customary units).</summary>
        public static float GetWeirCoeff()
        {
            int sc = Module1.Sc;
            bool broad = Module1.WeirCrest[sc] == ExpressEnums.EnumWeirCrest.MainMenu_Broad;
            switch (Module1.WeirType[sc])
            {
                case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                    return 2.50f;
                case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                    return 3.37f;
                case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                    return 3.33f;
                case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                    return 3.33f;
                default:
                    return broad ? 2.60f : 3.33f;
            }
        }

        /// <summary>Flow (cfs), flow area and top width over the weir at a head (ft) above the crest.</summary>
        internal static double FlowAtHead(double h, out double area, out double topWidth)
        {
            int sc = Module1.Sc;
            double cw = Module1.WeirCoeff[sc] > 0 ? Module1.WeirCoeff[sc] : GetWeirCoeff();
            double length = Module1.WeirL[sc].EngValue;
            area = 0;
            topWidth = 0;
            if (h <= 0)
            {
                return 0;
            }
            switch (Module1.WeirType[sc])
            {
                case ExpressEnums.EnumWeirType.ExpressApp_V_Notch:
                {
                    double half = Math.Tan(length * Math.PI / 180.0 / 2.0);
                    topWidth = 2 * h * half;
                    area = h * h * half;
                    return cw * half * Math.Pow(h, 2.5);
                }
                case ExpressEnums.EnumWeirType.ExpressApp_Trapezoidal:
                {
                    double z = Module1.Weirz[sc] > 0 ? Module1.Weirz[sc] : 0.25;
                    topWidth = length + 2 * z * h;
                    area = (length + z * h) * h;
                    return cw * length * Math.Pow(h, 1.5);
                }
                case ExpressEnums.EnumWeirType.ExpressApp_Circular:
                {
                    double d = Module1.WeirD[sc].EngValue;
                    double hh = Math.Min(h, d);
                    double theta = 2 * Math.Acos(1 - 2 * hh / d);
                    area = d * d / 8 * (theta - Math.Sin(theta));
                    topWidth = d * Math.Sin(theta / 2);
                    return cw * topWidth * Math.Pow(hh, 1.5) * 2.0 / 3.0;
                }
                case ExpressEnums.EnumWeirType.ExpressApp_Proportional:
                {
                    // Flow proportional to head above a base of depth a: Q = Cw L a^0.5 (h - a/3).
                    double a = Math.Max(0.01, Module1.Weira[sc].EngValue);
                    topWidth = length;
                    area = length * h;
                    return h <= a ? cw * length * Math.Pow(h, 1.5) : cw * length * Math.Sqrt(a) * (h - a / 3.0);
                }
                case ExpressEnums.EnumWeirType.ExpressApp_Compound:
                {
                    // A lower rectangular notch of length x and depth a, and the full length above it.
                    double a = Module1.Weira[sc].EngValue;
                    double x = Module1.Weirx[sc].EngValue;
                    if (h <= a || a <= 0)
                    {
                        topWidth = x > 0 ? x : length;
                        area = topWidth * h;
                        return cw * topWidth * Math.Pow(h, 1.5);
                    }
                    topWidth = length;
                    area = x * a + length * (h - a);
                    return cw * x * Math.Pow(h, 1.5) + cw * (length - x) * Math.Pow(h - a, 1.5);
                }
                default:
                    topWidth = length;
                    area = length * h;
                    return cw * length * Math.Pow(h, 1.5);
            }
        }

        /// <summary>
        /// Flow over the weir at a head; with a head of 0 the head of the flow in WeirQ[0] is found. Results go to
        /// WeirQ, WeirDepth, WeirTopWid, WeirArea, WeirVel and WeirEGL at index 0.
        /// </summary>
        public static void ComputeWeir(ref float Depth)
        {
            int sc = Module1.Sc;
            double maxHead = Module1.WeirD[sc].EngValue;
            if (maxHead <= 0 || Module1.WeirL[sc].EngValue <= 0 && Module1.WeirType[sc] != ExpressEnums.EnumWeirType.ExpressApp_Circular)
            {
                Module1.ErrorCalcStop = true;
                return;
            }
            double q;
            if (Depth <= 0)
            {
                q = Module1.WeirQ[0].EngValue;
                if (q <= 0 || FlowAtHead(maxHead, out _, out _) < q)
                {
                    Module1.ErrorCalcStop = true;
                    return;
                }
                double lo = 0, hi = maxHead;
                for (int i = 0; i < 100; i++)
                {
                    double mid = (lo + hi) / 2;
                    if (FlowAtHead(mid, out _, out _) < q) lo = mid; else hi = mid;
                }
                Depth = (float)((lo + hi) / 2);
            }
            q = FlowAtHead(Depth, out double area, out double topWidth);
            double velocity = area > 0 ? q / area : 0;
            Module1.WeirQ[0].EngValue = (float)q;
            Module1.WeirDepth[0].EngValue = Depth;
            Module1.WeirTopWid[0].EngValue = (float)topWidth;
            Module1.WeirArea[0].EngValue = (float)area;
            Module1.WeirVel[0].EngValue = (float)velocity;
            Module1.WeirEGL[0].EngValue = (float)(Depth + velocity * velocity / (2 * Module1.G));
        }
    }
}
