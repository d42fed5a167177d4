using System;

namespace Express
{
    internal sealed partial class Module3
    {
        /// <summary>
        /// Inlet interception of the approach flow given (HEC-22). On grade: curb and slotted openings intercept
        /// E = 1 - (1 - L/LT)^1.8 with LT = 0.6 Q^0.42 SL^0.3 (1/(n Sx))^0.6; grates intercept E = Rf Eo + Rs (1 - Eo)
        /// with Rf = 1 - 0.09 (V - Vo) and Rs = 1 / (1 + 0.15 V^1.8 / (Sx L^2.3)); the bypass goes to QBY and its spread
        /// is found. In a sag all the flow is taken, and the depth is where the weir or orifice capacity carries it.
        /// </summary>
        public static void INLETCALC(ref float InFlow)
        {
            J = Module1.Sc;
            int j = J;
            TOTQ = InFlow;
            Module1.ErrorCalcStop = false;
            float sx = Module1.INSX[j];
            float n = Module1.GUTTERNV[j];
            if (TOTQ <= 0 || sx <= 0 || n <= 0)
            {
                Module1.ErrorCalcStop = true;
                return;
            }
            var type = Module1.InlType[j];
            bool grate = type == ExpressEnums.EnumInlType.ExpressApp_Grate || type == ExpressEnums.EnumInlType.ExpressApp_Combination
                || type == ExpressEnums.EnumInlType.ExpressApp_Drop_Grate;
            if (Module1.INLSAG[j] == ExpressEnums.EnumINLSAG.ExpressApp_Sag)
            {
                SagInlet(j, grate);
                InFlow = TOTQ;
                return;
            }

            SPREADCALC();
            double q = InFlow;
            double sl = Math.Max(Module1.INGS[j], 1e-6);
            double efficiency;
            if (grate)
            {
                double length = Module1.GTL[j].EngValue;
                double v = Module1.GutterVel;
                double vo = ComputeSplashOverVelocity((float)length);
                double rf = v > vo ? Math.Max(0, 1 - 0.09 * (v - vo)) : 1;
                double rs = length > 0 ? 1 / (1 + 0.15 * Math.Pow(v, 1.8) / (sx * Math.Pow(length, 2.3))) : 0;
                efficiency = rf * Eo + rs * (1 - Eo);
            }
            else
            {
                double length = Module1.INL[j].EngValue;
                double lt = 0.6 * Math.Pow(q, 0.42) * Math.Pow(sl, 0.3) * Math.Pow(1 / (n * sx), 0.6);
                efficiency = length >= lt ? 1 : 1 - Math.Pow(1 - length / lt, 1.8);
            }
            efficiency = Math.Max(0, Math.Min(1, efficiency));
            Module1.QC[j] = (float)(q * efficiency);
            Module1.QBY[j] = (float)(q - Module1.QC[j]);
            Module1.InletWeirControl[j] = false;
            if (Module1.QBY[j] > 0)
            {
                BypSpread();
            }
            else
            {
                Module1.GDepth = 0;
                Module1.GSpread = 0;
            }
            InFlow = (float)q;
        }

        /// <summary>Sag inlet: the depth at which the weir (or, when deeper, orifice) capacity equals the flow.</summary>
        private static void SagInlet(int j, bool grate)
        {
            double q = TOTQ;
            double sx = Module1.INSX[j];
            double lo = 0, hi = 10;
            bool weir = true;
            for (int i = 0; i < 100; i++)
            {
                double d = (lo + hi) / 2;
                double capacity = SagCapacity(j, grate, d, out weir);
                if (capacity < q) lo = d; else hi = d;
            }
            double depth = (lo + hi) / 2;
            SagCapacity(j, grate, depth, out weir);
            Module1.InletDepth[j] = (float)depth;
            Module1.InletSpread[j] = (float)(depth / sx);
            Module1.GutterSpread[j] = Module1.InletSpread[j];
            Module1.GutterDepth[j] = (float)depth;
            Module1.InletWeirControl[j] = weir;
            Module1.GutterVel = (float)(q / Math.Max(1e-6, depth * depth / sx / 2));
            Module1.QC[j] = (float)q;
            Module1.QBY[j] = 0;
            Module1.GDepth = 0;
            Module1.GSpread = 0;
        }

        /// <summary>Capacity of a sag inlet at a depth: the smaller of weir and orifice flow.</summary>
        private static double SagCapacity(int j, bool grate, double depth, out bool weir)
        {
            const double g = 32.2;
            double weirFlow;
            double orificeFlow;
            if (grate)
            {
                double w = Module1.GTW[j].EngValue, l = Module1.GTL[j].EngValue;
                double area = Module1.GAREA[j].EngValue > 0 ? Module1.GAREA[j].EngValue : w * l * 0.5;
                weirFlow = 3.0 * (2 * w + l) * Math.Pow(depth, 1.5);
                orificeFlow = 0.67 * area * Math.Sqrt(2 * g * depth);
            }
            else
            {
                double l = Module1.INL[j].EngValue;
                double h = Module1.INTH[j].EngValue / Module1.InchPerFt;
                double w = Module1.DEPINL[j].EngValue > 0 ? Module1.INGW[j].EngValue : 0;
                weirFlow = 2.3 * (l + 1.8 * w) * Math.Pow(depth, 1.5);
                orificeFlow = h > 0 && depth > h / 2 ? 0.67 * h * l * Math.Sqrt(2 * g * (depth - h / 2)) : double.MaxValue;
            }
            weir = weirFlow <= orificeFlow;
            return Math.Min(weirFlow, orificeFlow);
        }
    }
}
