/*
 * Sorts asset strings so that every string that parses as an int comes first in numeric order, and
 * all other strings follow in ordinary string comparison order.
 */
using System.Collections.Generic;

namespace SELDALIX.Core.Comparers
{
    public class AssetNumericThenLetterComparer : IComparer<string>
    {
        public int Compare(string first, string second)
        {
            // Values outside the int range, such as "3000000000", fail to parse, so they sort as
            // text after all the numbers.
            var firstNumber = int.TryParse(first, out var firstInt);
            var secondNumber = int.TryParse(second, out var secondInt);

            // With two numbers, "9" comes before "10", which plain text order would reverse.
            if (firstNumber && secondNumber)
            {
                return firstInt.CompareTo(secondInt);
            }

            if (firstNumber)
            {
                return -1;
            }

            if (secondNumber)
            {
                return 1;
            }

            return first.CompareTo(second);
        }
    }
}
