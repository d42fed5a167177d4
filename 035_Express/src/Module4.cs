using System;

namespace Express
{
    /// <summary>Hydrographs: rational and modified rational (IDF curves), SCS/NRCS unit hydrograph, and storage estimates.</summary>
    internal static class Module4
    {
        private static readonly short[] ReturnPeriods = { 0, 1, 2, 3, 5, 10, 25, 50, 100 };

        /// <summary>The return period (years) shown in column j (1 to 8).</summary>
        public static string GetReturnPeriod(ref short j)
        {
            return j >= 1 && j < ReturnPeriods.Length ? ReturnPeriods[j].ToString() : string.Empty;
        }

        /// <summary>The column (1 to 8) of a return period in years; 0 when it is not one of them.</summary>
        public static short ReturnPeriodIndex(ref short years)
        {
            return (short)Math.Max(0, Array.IndexOf(ReturnPeriods, years));
        }

        /// <summary>IDF intensity (in/hr) for a return period column and a duration (min): i = B / (Tc + D)^E.</summary>
        public static double Intensity(short column, double minutes)
        {
            float b, d, e;
            switch (column)
            {
                case 1: b = Module1.B1.EngValue; d = Module1.D1; e = Module1.E1; break;
                case 2: b = Module1.B2.EngValue; d = Module1.D2; e = Module1.E2; break;
                case 3: b = Module1.B3.EngValue; d = Module1.D3; e = Module1.E3; break;
                case 4: b = Module1.B5.EngValue; d = Module1.D5; e = Module1.E5; break;
                case 5: b = Module1.B10.EngValue; d = Module1.D10; e = Module1.E10; break;
                case 6: b = Module1.B25.EngValue; d = Module1.D25; e = Module1.E25; break;
                case 7: b = Module1.B50.EngValue; d = Module1.D50; e = Module1.E50; break;
                case 8: b = Module1.B100.EngValue; d = Module1.D100; e = Module1.E100; break;
                default: return 0;
            }
            double denominator = Math.Pow(minutes + d, e);
            return denominator > 0 ? b / denominator : 0;
        }

        /// <summary>
        /// Rational method: Qp = C i A with i at the time of concentration. The rational hydrograph rises to Qp at Tc and
        /// falls to zero at 2 Tc; the modified rational one holds Qp (with i at the storm duration SHF x Tc) until the
        /// storm ends and falls over Tc. Ordinates go to Hydro at DUR (1 min) steps.
        /// </summary>
        public static void RAT()
        {
            int sc = Module1.Sc;
            Module1.DUR[sc] = 1;
            double tc = Module1.TC[sc];
            double c = Module1.CN[sc];
            double area = Module1.AR[sc].EngValue;
            short column = ReturnPeriodIndex(ref Module1.FI[sc]);
            if (tc <= 0 || c <= 0 || area <= 0 || column == 0)
            {
                Module1.ErrorCalcStop = true;
                return;
            }
            bool modified = Module1.HydType[sc] == ExpressEnums.EnumHydType.ExpressApp_Mod_Rational;
            double stormFactor = modified && Module1.SHF[sc] > 1 ? Module1.SHF[sc] : 1;
            double storm = tc * stormFactor;
            double intensity = Intensity(column, storm);
            double peak = c * intensity * area;
            Module1.INTENS[sc] = (float)intensity;
            Module1.QPK[sc].EngValue = (float)peak;
            Module1.TPK[sc] = (short)Math.Round(tc);
            Module1.Hydro = new float[Module1.PN + 1];
            double end = storm + tc;
            for (int t = 1; t <= Module1.PN && t <= end; t++)
            {
                double q;
                if (t <= tc)
                {
                    q = peak * t / tc;
                }
                else if (t <= storm)
                {
                    q = peak;
                }
                else
                {
                    q = peak * (end - t) / tc;
                }
                Module1.Hydro[t] = (float)Math.Max(0, q);
            }
            Module1.TOTP[sc] = (float)(intensity * storm / 60.0);
        }

        /// <summary>Time to peak of the SCS unit hydrograph: Tp = D/2 + 0.6 Tc (min), with D the time step.</summary>
        public static void UnitHyd()
        {
            int sc = Module1.Sc;
            if (Module1.TC[sc] <= 0 || Module1.AR[sc].EngValue <= 0 || Module1.CN[sc] <= 0 || Module1.CN[sc] > 100)
            {
                Module1.ErrorCalcStop = true;
                return;
            }
            Module1.DUR[sc] = (short)Math.Max(1, Math.Round(Module1.TC[sc] / 7.5));
            if (Module1.SHF[sc] <= 0)
            {
                Module1.SHF[sc] = 484;
            }
        }

        // Cumulative rainfall fractions of the 24-hour SCS distributions at these hours.
        private static readonly double[] Hours24 = { 0, 2, 4, 6, 8, 10, 11, 11.5, 11.75, 12, 12.5, 13, 14, 16, 20, 24 };
        private static readonly double[] TypeII = { 0, 0.022, 0.048, 0.080, 0.120, 0.181, 0.235, 0.283, 0.357, 0.663, 0.735, 0.772, 0.820, 0.880, 0.952, 1 };
        private static readonly double[] TypeIII = { 0, 0.020, 0.043, 0.072, 0.116, 0.189, 0.250, 0.298, 0.339, 0.500, 0.702, 0.751, 0.785, 0.830, 0.889, 1 };
        private static readonly double[] TypeI = { 0, 0.035, 0.076, 0.125, 0.194, 0.515, 0.583, 0.624, 0.654, 0.682, 0.727, 0.767, 0.800, 0.853, 0.930, 1 };
        private static readonly double[] TypeIA = { 0, 0.050, 0.116, 0.206, 0.268, 0.425, 0.480, 0.510, 0.525, 0.540, 0.565, 0.585, 0.624, 0.689, 0.835, 1 };

        private static double Fraction(double[] table, double hour)
        {
            if (hour <= 0) return 0;
            if (hour >= 24) return 1;
            int i = 1;
            while (Hours24[i] < hour) i++;
            double f = (hour - Hours24[i - 1]) / (Hours24[i] - Hours24[i - 1]);
            return table[i - 1] + f * (table[i] - table[i - 1]);
        }

        /// <summary>Cumulative rainfall fraction at a time (hours) of the storm chosen.</summary>
        private static double StormFraction(ExpressEnums.EnumDIST dist, double hour, double duration)
        {
            switch (dist)
            {
                case ExpressEnums.EnumDIST.ExpressApp_Type_I: return Fraction(TypeI, hour);
                case ExpressEnums.EnumDIST.ExpressApp_Type_IA: return Fraction(TypeIA, hour);
                case ExpressEnums.EnumDIST.ExpressApp_Type_III: return Fraction(TypeIII, hour);
                case ExpressEnums.EnumDIST.ExpressApp_Type_II: return Fraction(TypeII, hour);
                default:
                    // The 6-hour and synthetic storms: the Type II mass curve compressed to the storm duration.
                    return Fraction(TypeII, hour * 24 / Math.Max(0.25, duration));
            }
        }

        /// <summary>
        /// SCS runoff hydrograph: rainfall by the storm distribution, runoff by the curve number
        /// (Q = (P - 0.2S)^2 / (P + 0.8S), S = 1000/CN - 10), convolved with the triangular unit hydrograph
        /// (qp = SHF A Q / Tp, A in square miles, falling over 1.67 Tp).
        /// </summary>
        public static void SCSCALC()
        {
            int sc = Module1.Sc;
            short column = ReturnPeriodIndex(ref Module1.FI[sc]);
            var dist = Module1.DIST[sc];
            double precip = dist == ExpressEnums.EnumDIST.ExpressApp_SCS_6_Hr ? Module1.SCS6[column].EngValue : Module1.SCSP[column].EngValue;
            double duration = dist == ExpressEnums.EnumDIST.ExpressApp_SCS_6_Hr ? 6 : Module1.STDUR[sc] > 0 ? Module1.STDUR[sc] : 24;
            if (dist == ExpressEnums.EnumDIST.ExpressApp_Synthetic && column > 0)
            {
                precip = Intensity(column, duration * 60) * duration;
            }
            double step = Math.Max(1, (int)Module1.DUR[sc]);
            double tp = step / 2 + 0.6 * Module1.TC[sc];
            double s = 1000.0 / Module1.CN[sc] - 10;
            double squareMiles = Module1.AR[sc].EngValue / 640.0;
            double qp = Module1.SHF[sc] * squareMiles / (tp / 60.0);
            int stormSteps = (int)Math.Ceiling(duration * 60 / step);
            var excess = new double[stormSteps + 1];
            double last = 0;
            for (int k = 1; k <= stormSteps; k++)
            {
                double p = precip * StormFraction(dist, k * step / 60.0, duration);
                double q = p > 0.2 * s ? Math.Pow(p - 0.2 * s, 2) / (p + 0.8 * s) : 0;
                excess[k] = q - last;
                last = q;
            }
            Module1.Hydro = new float[Module1.PN + 1];
            double tb = 2.67 * tp;
            double peak = 0;
            int peakStep = 0;
            for (int t = 1; t <= Module1.PN; t++)
            {
                double sum = 0;
                for (int k = 1; k <= stormSteps && k <= t; k++)
                {
                    double tau = (t - k + 1) * step;
                    double u = tau <= tp ? qp * tau / tp : tau <= tb ? qp * (tb - tau) / (tb - tp) : 0;
                    sum += excess[k] * u;
                }
                Module1.Hydro[t] = (float)sum;
                if (sum > peak)
                {
                    peak = sum;
                    peakStep = t;
                }
            }
            Module1.QPK[sc].EngValue = (float)peak;
            Module1.TPK[sc] = (short)Math.Min(short.MaxValue, peakStep * step);
            Module1.TOTP[sc] = (float)precip;
        }

        /// <summary>
        /// Storage needed to hold the outflow to QTarget: outflow rises in a straight line to QTarget at the time the
        /// inflow falls back to it; the storage is the largest inflow-outflow volume.
        /// </summary>
        public static void StorEstimate()
        {
            int sc = Module1.Sc;
            double target = Module1.QTarget[sc].EngValue;
            double step = Math.Max(1, (int)Module1.DUR[sc]) * 60.0;
            int n = Module1.HydNPoints;
            int peakIndex = 1;
            for (int t = 1; t <= n; t++)
            {
                if (Module1.Hyd[t] > Module1.Hyd[peakIndex]) peakIndex = t;
            }
            int cross = peakIndex;
            while (cross < n && Module1.Hyd[cross] > target) cross++;
            double stored = 0, maxStored = 0;
            Module1.HOut = new float[n + 1];
            Module1.VOLOut = new float[n + 1];
            Module1.ReqStor = new float[n + 1];
            for (int t = 1; t <= n; t++)
            {
                double outflow = t <= cross ? target * t / Math.Max(1, cross) : Math.Min(target, Module1.Hyd[t]);
                outflow = Math.Min(outflow, Module1.Hyd[t] > target ? target : Math.Max(outflow, Module1.Hyd[t]));
                Module1.HOut[t] = (float)outflow;
                Module1.VOLOut[t] = (float)(Module1.VOLOut[t - 1] + (Module1.HOut[t - 1] + outflow) * 0.5 * step);
                stored = Module1.VOLIn[t] - Module1.VOLOut[t];
                Module1.ReqStor[t] = (float)Math.Max(0, stored);
                if (stored > maxStored)
                {
                    maxStored = stored;
                    Module1.ReqTime[sc] = (float)(t * step / 60.0);
                }
            }
            Module1.MSTOR[sc].EngValue = (float)maxStored;
        }
    }
}
