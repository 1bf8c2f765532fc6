/*
 * Tolerance-based comparisons of doubles, plus helpers that parse strings and fall back to a
 * default. Every ordering test builds on Eq with a tolerance of 1e-6, so two values that Eq treats
 * as equal are neither less nor greater than each other, while Le and Ge both hold for them.
 */
using System;

namespace JalraRo.Common
{
    public static class Num
    {
        /// <summary>
        /// Serves as an absolute bound when either value is zero and as a relative bound otherwise.
        /// </summary>
        const double FLOATING_TOLLERANCE = .000001;

        public static string GetIfNotSet(string v, string vDefault)
        {
            return string.IsNullOrEmpty(v) ? vDefault : v;
        }

        public static double GetIfNotSet(double v, double vDefault)
        {
            // Values within 1e-6 of zero count as unset; for example 0.0000005 returns vDefault.
            return Num.Eq(v, 0) ? vDefault : v;
        }

        public static bool Lt(double a, double b)
        {
            return a < b && !Num.Eq(a, b);
        }

        public static bool Le(double a, double b)
        {
            return !Num.Gt(a, b);
        }

        public static bool Gt(double a, double b)
        {
            return a > b && !Num.Eq(a, b);
        }

        public static bool Ge(double a, double b)
        {
            return !Num.Lt(a, b);
        }

        public static bool Eq(double a, double b)
        {
            return Num.Eq(a, b, FLOATING_TOLLERANCE);
        }

        public static bool Ne(double a, double b)
        {
            return !Num.Eq(a, b);
        }

        public static bool Eq(double a, double b, double epsilon)
        {
            // Handle comparison of large numbers
            double absA = Math.Abs(a);
            double absB = Math.Abs(b);
            // Example: 1000000 against 1000001 gives a diff of 1 over a sum of 2000001, about
            // 5e-7, which is below 1e-6, so the two are equal.
            double diff = Math.Abs(a - b);

            // Exact matches, including equal infinities, return here before a relative error is
            // computed; subtracting equal infinities would give NaN.
            if (a == b)
            { // shortcut, handles infinities
                return true;
            }
            else if (a == 0 || b == 0 || diff < Double.Epsilon)
            {
                // a or b is zero or both are extremely close to it
                // relative error is less meaningful here
                return diff < epsilon;
            }
            else
            {
                // use relative error
                return diff / (absA + absB) < epsilon;
            }
        }

        /// <summary>
        /// Blank, unparseable or out-of-range input returns defaultValue; TryParse uses the current
        /// culture.
        /// </summary>
        public static int? GetIntSavely(string s, int? defaultValue)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return defaultValue;
            }
            int iParsedValue;
            if (int.TryParse(s, out iParsedValue))
            {
                return iParsedValue;
            }
            else
            {
                return defaultValue;
            }
        }

        public static DateTime? GetDateTimeSavely(string s, DateTime? defaultValue)
        {
            if (string.IsNullOrWhiteSpace(s))
            {
                return defaultValue;
            }
            DateTime dtParsedValue;
            // Date parsing uses the current culture's formats.
            if (DateTime.TryParse(s, out dtParsedValue))
            {
                return dtParsedValue;
            }
            else
            {
                return defaultValue;
            }
        }
    }
}
