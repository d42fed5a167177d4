using System;

namespace Express
{
    /// <summary>
    /// Moves a plot axis kept in US customary units (start, step, number of steps) so that its ticks fall on
    /// round values of the units shown. With a factor of 1 the axis is unchanged.
    /// </summary>
    public class CoordinateConverter
    {
        public CoordinateConverter(float factor, float startValue, float increment, ushort numOfTicks)
        {
            NewStartValue = startValue;
            NewIncrement = increment;
            NewNumOfTicks = numOfTicks;
            if (factor == 1f || factor <= 0f || increment <= 0f || numOfTicks == 0)
            {
                return;
            }

            double shownStart = startValue * factor;
            double shownEnd = (startValue + increment * numOfTicks) * factor;
            double step = NiceStep((shownEnd - shownStart) / numOfTicks);
            double start = Math.Floor(shownStart / step) * step;
            int ticks = (int)Math.Ceiling((shownEnd - start) / step - 1e-9);
            NewStartValue = (float)(start / factor);
            NewIncrement = (float)(step / factor);
            NewNumOfTicks = (ushort)Math.Max(1, ticks);
        }

        public float NewStartValue { get; }
        public float NewIncrement { get; }
        public ushort NewNumOfTicks { get; }

        /// <summary>The smallest of 1, 2, 2.5, 5 times a power of ten that is at least the step given.</summary>
        private static double NiceStep(double step)
        {
            double power = Math.Pow(10, Math.Floor(Math.Log10(step)));
            foreach (double m in new[] { 1d, 2d, 2.5d, 5d, 10d })
            {
                if (m * power >= step - 1e-12)
                {
                    return m * power;
                }
            }
            return 10 * power;
        }
    }
}
