using System.Collections.Generic;
using System.Linq;

namespace Model.StreamInfo
{
    /// <summary>
    /// Helpers for combining the results of format comparisons.
    /// </summary>
    public static class StreamingFormatExtensions
    {
        /// <summary>
        /// Return the minimum value from a sequence of <see cref="FormatComparisonResult"/>.
        /// </summary>
        /// <param name="source">Source sequence.</param>
        /// <returns>Minimum format difference.</returns>
        public static FormatComparisonResult MinDiff(this IEnumerable<FormatComparisonResult> source)
        {
            // An empty sequence keeps this starting value.
            var result = FormatComparisonResult.FormatMismatch;

            foreach (var v in source)
            {
                // Returns on the first Equal without reading the rest of the sequence.
                if (v == FormatComparisonResult.Equal)
                {
                    return FormatComparisonResult.Equal;
                }

                // A result replaces the current one only if its enum value is lower, so the enum
                // order decides which mismatch is reported.
                if (v < result)
                {
                    result = v;
                }
            }

            return result;
        }
    }
}
