/*
 * Orders attribute names so that two names with the same text prefix and digit suffixes compare by
 * the numeric value of those suffixes rather than character by character.
 */
using System;

namespace Pelrenor.PersonalISOGEN.ISOGENControlPanel.SharedComponents
{
    public static class AttributeUtilities
    {
        public static int CompareAttributeNames(string attribute1, string attribute2)
        {
            string nonNumericPart1 = attribute1.Substring(0, PreNumericLength(attribute1));
            string nonNumericPart2 = attribute2.Substring(0, PreNumericLength(attribute2));
            // Both names must end in digits and their prefixes must match ignoring case; two
            // all-digit names have equal empty prefixes, so they also compare numerically.
            if ((nonNumericPart1.Length < attribute1.Length)
                && (nonNumericPart2.Length < attribute2.Length)
                && nonNumericPart1.Equals(nonNumericPart2, StringComparison.OrdinalIgnoreCase))
            {
                // Example: "ATTR2" vs "ATTR10" compares 2 with 10, so "ATTR2" sorts first, while
                // the fallback string comparison would put "ATTR10" first.
                int numericPart1 = Int32.Parse(attribute1.Substring(nonNumericPart1.Length));
                int numericPart2 = Int32.Parse(attribute2.Substring(nonNumericPart2.Length));
                return numericPart1.CompareTo(numericPart2);
            }
            return attribute1.CompareTo(attribute2);
        }

        private static int PreNumericLength(string s)
        {
            int length = 0;
            // Scans backward to the last non-digit and returns its index plus one: "ATTR10" gives
            // 4, and an empty or all-digit string gives 0.
            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (!Char.IsDigit(s[i]))
                {
                    length = i + 1;
                    break;
                }
            }
            return length;
        }
    }
}
