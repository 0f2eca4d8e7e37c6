// Stand-in for the maker's Zalviria.Win.Core library (string extensions), which cannot be had.
using System.Linq;

namespace Zalviria.Win.Core.Utilities
{
    public static class StringExtensions
    {
        /// <summary>
        /// The Windows password complexity rule: at least six characters, from at least three of
        /// upper case, lower case, digits and other characters.
        /// </summary>
        public static bool IsValidPassword(this string value)
        {
            if (string.IsNullOrEmpty(value) || value.Length < 6)
                return false;
            int kinds = (value.Any(char.IsUpper) ? 1 : 0) + (value.Any(char.IsLower) ? 1 : 0)
                + (value.Any(char.IsDigit) ? 1 : 0) + (value.Any(c => !char.IsLetterOrDigit(c)) ? 1 : 0);
            return kinds >= 3;
        }
    }
}
