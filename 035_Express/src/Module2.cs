using System;

namespace Express
{
    /// <summary>Open channel hydraulics on the section's station/elevation points (StaEl).</summary>
    internal static class Module2
    {
        /// <summary>Flow area, wetted perimeter, top width and composite n of the section at a water surface elevation.</summary>
        internal static void SectionAt(float wse, out double area, out double perimeter, out double topWidth, out double nValue)
        {
            area = 0;
            perimeter = 0;
            topWidth = 0;
            double nSum = 0;
            int sc = Module1.Sc;
            int count = PointCount();
            for (int h = 1; h < count; h++)
            {
                double x1 = Module1.StaEl[h, 0, sc].EngValue, y1 = Module1.StaEl[h, 1, sc].EngValue;
                double x2 = Module1.StaEl[h + 1, 0, sc].EngValue, y2 = Module1.StaEl[h + 1, 1, sc].EngValue;
                if (y1 >= wse && y2 >= wse)
                {
                    continue;
                }
                // Clip the segment to the part below the water surface.
                if (y1 > wse)
                {
                    x1 = x1 + (x2 - x1) * (y1 - wse) / (y1 - y2);
                    y1 = wse;
                }
                else if (y2 > wse)
                {
                    x2 = x1 + (x2 - x1) * (wse - y1) / (y2 - y1);
                    y2 = wse;
                }
                double dx = x2 - x1;
                area += dx * ((wse - y1) + (wse - y2)) / 2.0;
                double wetted = Math.Sqrt(dx * dx + (y2 - y1) * (y2 - y1));
                perimeter += wetted;
                topWidth += Math.Abs(dx);
                double n = SegmentN(h + 1);
                nSum += wetted * Math.Pow(n, 1.5);
            }
            area = Math.Abs(area);
            nValue = perimeter > 0 ? Math.Pow(nSum / perimeter, 2.0 / 3.0) : SegmentN(2);
        }

        /// <summary>Number of station/elevation points that describe the section.</summary>
        private static int PointCount()
        {
            int sc = Module1.Sc;
            int count = 0;
            int last = Module1.StaEl.GetLength(0) - 1;
            for (int h = 1; h <= last; h++)
            {
                if (h > 1 && Module1.StaEl[h, 0, sc].EngValue == 0 && Module1.StaEl[h, 1, sc].EngValue == 0)
                {
                    break;
                }
                count = h;
            }
            return count;
        }

        /// <summary>n of the segment ending at point h: its own n for user-defined sections, else the channel's n.</summary>
        private static double SegmentN(int h)
        {
            int sc = Module1.Sc;
            if (Module1.ChType[sc] == ExpressEnums.EnumChType.ExpressApp_User_defined && Module1.ChUNVC != null
                && h < Module1.ChUNVC.GetLength(0) && Module1.ChUNVC[h, sc] > 0)
            {
                return Module1.ChUNVC[h, sc];
            }
            return Module1.ChNVC[sc];
        }

        /// <summary>Manning's flow (cfs) at a depth above the invert.</summary>
        internal static double FlowAtDepth(double depth)
        {
            SectionAt((float)(Module1.ChInvEl[Module1.Sc].EngValue + depth), out double a, out double p, out _, out double n);
            if (a <= 0 || p <= 0 || n <= 0)
            {
                return 0;
            }
            double s = Module1.ChSLINV[Module1.Sc] / 100.0;
            return Module1.ManEq / n * a * Math.Pow(a / p, 2.0 / 3.0) * Math.Sqrt(s);
        }

        /// <summary>Critical depth for a flow: the depth where Q^2 T / (g A^3) = 1.</summary>
        internal static double CriticalDepth(double q, double maxDepth)
        {
            if (q <= 0)
            {
                return 0;
            }
            double lo = 0, hi = maxDepth;
            for (int i = 0; i < 100; i++)
            {
                double mid = (lo + hi) / 2;
                SectionAt((float)(Module1.ChInvEl[Module1.Sc].EngValue + mid), out double a, out _, out double t, out _);
                double froude2 = a > 0 ? q * q * t / (Module1.G * a * a * a) : double.MaxValue;
                if (froude2 > 1)
                {
                    lo = mid;
                }
                else
                {
                    hi = mid;
                }
            }
            return (lo + hi) / 2;
        }

        /// <summary>
        /// Normal flow in the current channel section. With a depth the flow at that depth is found; with a depth of 0
        /// the normal depth of the flow in ChQ[0] is found (ErrorCalcStop when the section cannot carry it).
        /// The results go to ChQ, ChDepth, ChArea, ChVel, ChWp, ChYc, ChTopWid and ChEGL at index 0.
        /// </summary>
        public static void ComputeChannel(ref float Depth)
        {
            int sc = Module1.Sc;
            float fullDepth = Module1.ChType[sc] == ExpressEnums.EnumChType.ExpressApp_Gutter ? Module1.CurbHeight : Module1.DepthDia[sc].EngValue;
            if (Module1.ChNVC[sc] <= 0 && Module1.ChType[sc] != ExpressEnums.EnumChType.ExpressApp_User_defined || Module1.ChSLINV[sc] <= 0 || fullDepth <= 0)
            {
                Module1.ErrorCalcStop = true;
                return;
            }
            double q;
            if (Depth <= 0)
            {
                q = Module1.ChQ[0].EngValue;
                if (q <= 0 || FlowAtDepth(fullDepth) < q)
                {
                    Module1.ErrorCalcStop = true;
                    return;
                }
                double lo = 0, hi = fullDepth;
                for (int i = 0; i < 100; i++)
                {
                    double mid = (lo + hi) / 2;
                    if (FlowAtDepth(mid) < q)
                    {
                        lo = mid;
                    }
                    else
                    {
                        hi = mid;
                    }
                }
                Depth = (float)((lo + hi) / 2);
            }
            else
            {
                if (Depth > fullDepth + 0.001f)
                {
                    Module1.ErrorCalcStop = true;
                    return;
                }
                q = FlowAtDepth(Depth);
            }
            SectionAt(Module1.ChInvEl[sc].EngValue + Depth, out double area, out double perimeter, out double topWidth, out _);
            double velocity = area > 0 ? q / area : 0;
            Module1.ChQ[0].EngValue = (float)q;
            Module1.ChDepth[0].EngValue = Depth;
            Module1.ChArea[0].EngValue = (float)area;
            Module1.ChVel[0].EngValue = (float)velocity;
            Module1.ChWp[0].EngValue = (float)perimeter;
            Module1.ChTopWid[0].EngValue = (float)topWidth;
            Module1.ChYc[0].EngValue = (float)CriticalDepth(q, fullDepth);
            Module1.ChEGL[0].EngValue = (float)(Depth + velocity * velocity / (2 * Module1.G));
        }
    }
}
