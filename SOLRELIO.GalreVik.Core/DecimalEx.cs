/*
 * Extension methods that round decimals half away from zero; the nullable overload returns null
 * unchanged and rounds any value it holds.
 */
using System;

namespace SOLRELIO.GalreVik.Core {
    public static class DecimalEx {
        public static decimal? StdRound(this decimal? d, int decimals) {
            if (d.HasValue) {
                return d.Value.StdRound(decimals);

            } else {
                return d;

            }
        }

        public static decimal StdRound(this decimal d, int decimals) {
            // Midpoints move away from zero, so 2.5 gives 3 and -2.5 gives -3, where Math.Round's
            // default would give 2 and -2.
            return Math.Round(d, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
