/*
 * Static, process-wide table of two-character EAN-13 region prefixes indexed by EanEntityType;
 * SetRegion overwrites an entry that GetRegion then returns.
 */
using SOLRELIO.GalreVik.Core.Properties;
using System;

namespace SOLRELIO.GalreVik.Core
{
    public static class CodeBarManager
    {
        private static readonly string[] _regions = new string[] { "20", "25", "26", "27" };

        public static void SetRegion(EanEntityType entityType, string region)
        {
            if (string.IsNullOrEmpty(region))
            {
                throw new ArgumentNullException("region");
            }

            if (region.Length != 2)
            {
                throw new Exception(string.Format(Resources.InvalidEan13Region, region));
            }

            // The index is the enum's integer value, so only values 0 to 3 fit; others throw
            // IndexOutOfRangeException.
            _regions[(int)entityType] = region;
        }

        public static string GetRegion(EanEntityType entityType)
        {
            return _regions[(int)entityType];
        }
    }
}
