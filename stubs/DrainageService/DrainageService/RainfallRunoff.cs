// Stand-in for the cloud rainfall/runoff service: hyetographs from temporal patterns, hydrographs of rational-type runoff.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace DrainageService
{
    /// <summary>
    /// Hyetographs: a user-defined pattern ([time, cumulative rain] pairs; times are fractions of
    /// the storm duration for the dimensionless profiles "Dim…", minutes otherwise; rain is a
    /// fraction of the total, or a percentage when it exceeds 1) scaled to the storm depth, as
    /// cumulative depth (mm) against time (min).
    /// Hydrographs (L/s at every sample interval up to the run time; A in km², so C·i·A/3.6 is in m³/s): "ModifiedRationalStatic"
    /// rises over the time of concentration to C·Cf·i·A/3.6, holds for the duration of peak and
    /// falls over the time of concentration times the recession multiplier, i taken from the IDF
    /// point series for a storm as long as both; "TOC" runs a stored hyetograph through a uniform
    /// time-area curve, Q(t) = C·A/3.6 · mean intensity over [t − tc, t].
    /// </summary>
    public static class RainfallRunoff
    {
        public static JArray Hyetograph(JObject request)
        {
            var type = (string)request["type"];
            if (type != "UserDefined")
            {
                throw new Newtonsoft.Json.JsonException($"Rainfall type {type} is not supported");
            }
            var duration = (double?)request["userDurationQuantity"] ?? 0;
            var depth = (double?)request["depthQuantity"] ?? 0;
            var dimensionless = ((string)request["userType"] ?? string.Empty).StartsWith("Dim", StringComparison.Ordinal);
            var points = (request["timeRainsFromInput"] as JArray ?? new JArray())
                .Select(p => ((double)p[0], (double)p[1])).OrderBy(p => p.Item1).ToList();
            var scale = points.Count > 0 && points.Max(p => p.Item2) > 1 ? 100.0 : 1.0;

            var result = new JArray();
            foreach (var (time, rain) in points)
            {
                result.Add(new JObject
                {
                    ["durationMinutes"] = dimensionless ? time * duration : time,
                    ["depth"] = rain / scale * depth,
                });
            }
            return result;
        }

        public static JArray Hydrograph(JObject request, JArray hyetograph)
        {
            var method = (string)request["method"];
            var step = (double?)request["sampleInterval"] ?? 1;
            var runTime = (double?)request["analysisRunTime"] ?? 0;
            var tc = (double?)request["timeOfConcentration"] ?? 0;
            var area = (double?)request["catchmentArea"] ?? 0;
            if (step <= 0)
            {
                throw new Newtonsoft.Json.JsonException("sampleInterval must be positive");
            }

            Func<double, double> flow;
            if (method == "ModifiedRationalStatic")
            {
                var c = (double?)request["runoffCoefficient"] ?? 0;
                var cf = (double?)request["coefficientFactor"] is double f && f > 0 ? f : 1.0;
                var peakHold = (double?)request["durationOfPeak"] ?? 0;
                var recession = tc * ((double?)request["recessionLimbMultiplier"] ?? 1);
                var series = (request["pointSeries"] as JArray ?? new JArray())
                    .Select(p => ((double)p["xValue"], (double)p["yValue"])).OrderBy(p => p.Item1).ToList();
                if (series.Count == 0)
                {
                    throw new Newtonsoft.Json.JsonException("pointSeries is empty");
                }
                var peak = c * cf * Interpolate(series, tc + peakHold) * area / 3.6;
                flow = t =>
                    t <= 0 ? 0 :
                    t < tc ? peak * t / tc :
                    t <= tc + peakHold ? peak :
                    recession > 0 && t < tc + peakHold + recession ? peak * (1 - (t - tc - peakHold) / recession) : 0;
            }
            else if (method == "TOC")
            {
                if (hyetograph == null)
                {
                    throw new Newtonsoft.Json.JsonException("TOC runoff needs a known hyetographId");
                }
                var c = (double?)request["subOption"] ?? 0;
                var cumulative = hyetograph.Select(p => ((double)p["durationMinutes"], (double)p["depth"])).OrderBy(p => p.Item1).ToList();
                if (cumulative.Count == 0 || cumulative[0].Item1 > 0)
                {
                    // The storm starts dry at time zero.
                    cumulative.Insert(0, (0.0, 0.0));
                }
                var window = Math.Max(tc, step);
                flow = t => c * area / 3.6 * (Interpolate(cumulative, t) - Interpolate(cumulative, t - window)) / window * 60.0;
            }
            else
            {
                throw new Newtonsoft.Json.JsonException($"Runoff method {method} is not supported");
            }

            var result = new JArray();
            for (double t = 0; t <= runTime + 1e-9; t += step)
            {
                result.Add(flow(t) * 1000.0);
            }
            return result;
        }

        private static double Interpolate(List<(double x, double y)> points, double x)
        {
            if (points.Count == 0) return 0;
            if (x <= points[0].x) return points[0].y;
            for (int k = 1; k < points.Count; k++)
            {
                if (x <= points[k].x)
                {
                    var (x0, y0) = points[k - 1];
                    var (x1, y1) = points[k];
                    return x1 == x0 ? y1 : y0 + (y1 - y0) * (x - x0) / (x1 - x0);
                }
            }
            return points[points.Count - 1].y;
        }
    }
}
