using System;

namespace SELDALIX.UI.Extensions
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// Keeps value within min..max; for example 5.Clamp(0, 3) gives 3.
        /// </summary>
        public static double Clamp(this double value, double min, double max)
        {
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
