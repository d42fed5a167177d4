/*
 * Maps a return-period column to the Module1 fields holding its IDF coefficients, and fits those
 * coefficients to measured intensities. B, D and E return references, so a caller can read or
 * assign the chosen field directly. Fit does not touch Module1; it only returns b, d and e.
 */
using System;

namespace Express
{
    /// <summary>The IDF coefficients of return period column j (1 to 8), and the fit of B, D, E to intensities.</summary>
    internal static class IdfTable
    {
        /// <summary>
        /// Column 4 maps to B5, 5 to B10, and so on up the list. Any j other than 1 to 7, including
        /// 0 or 9, maps to B100. D and E use the same mapping.
        /// </summary>
        public static ref IntensityInhr2Cmhr B(int j)
        {
            switch (j)
            {
                case 1: return ref Module1.B1;
                case 2: return ref Module1.B2;
                case 3: return ref Module1.B3;
                case 4: return ref Module1.B5;
                case 5: return ref Module1.B10;
                case 6: return ref Module1.B25;
                case 7: return ref Module1.B50;
                default: return ref Module1.B100;
            }
        }

        public static ref float D(int j)
        {
            switch (j)
            {
                case 1: return ref Module1.D1;
                case 2: return ref Module1.D2;
                case 3: return ref Module1.D3;
                case 4: return ref Module1.D5;
                case 5: return ref Module1.D10;
                case 6: return ref Module1.D25;
                case 7: return ref Module1.D50;
                default: return ref Module1.D100;
            }
        }

        public static ref float E(int j)
        {
            switch (j)
            {
                case 1: return ref Module1.E1;
                case 2: return ref Module1.E2;
                case 3: return ref Module1.E3;
                case 4: return ref Module1.E5;
                case 5: return ref Module1.E10;
                case 6: return ref Module1.E25;
                case 7: return ref Module1.E50;
                default: return ref Module1.E100;
            }
        }

        /// <summary>
        /// Fits i = B / (t + D)^E to intensities at durations t (min): for each D from 0 to 60 in steps of 0.1, a straight
        /// line through ln i against ln(t + D) gives E and B; the D with the least squared error is kept.
        /// </summary>
        public static bool Fit(double[] minutes, double[] intensities, out double b, out double d, out double e)
        {
            b = d = e = 0;
            double best = double.MaxValue;
            int n = 0;
            // Only positive intensities are counted, since their logs are needed. Fewer than two
            // leave b, d and e at zero and return false. intensities must be at least as long as
            // minutes.
            foreach (double i in intensities) if (i > 0) n++;
            if (n < 2) return false;
            for (double dd = 0; dd <= 60; dd += 0.1)
            {
                double sx = 0, sy = 0, sxx = 0, sxy = 0;
                for (int k = 0; k < minutes.Length; k++)
                {
                    if (intensities[k] <= 0) continue;
                    double x = Math.Log(minutes[k] + dd), y = Math.Log(intensities[k]);
                    sx += x; sy += y; sxx += x * x; sxy += x * y;
                }
                // This is the least-squares line y = intercept + slope·x. Since ln i = ln B −
                // E·ln(t + D), E is −slope and B is e^intercept. For example, with D = 0, i = 4 at
                // 10 min and i = 2 at 40 min give slope −0.5 and intercept ≈ 2.54, so E = 0.5 and
                // B ≈ 12.65.
                double slope = (n * sxy - sx * sy) / (n * sxx - sx * sx);
                double intercept = (sy - slope * sx) / n;
                double error = 0;
                for (int k = 0; k < minutes.Length; k++)
                {
                    if (intensities[k] <= 0) continue;
                    double r = Math.Log(intensities[k]) - (intercept + slope * Math.Log(minutes[k] + dd));
                    error += r * r;
                }
                // Only a strictly smaller error replaces the best, so among equal errors the
                // smallest D wins. With just two points every D fits exactly, so D stays 0.
                if (error < best)
                {
                    best = error;
                    b = Math.Exp(intercept);
                    d = dd;
                    e = -slope;
                }
            }
            return true;
        }
    }
}
