using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Checks the text of script and table fields before Convert.ToInt32 or Convert.ToDouble reads
    /// it, so a passing value always converts.
    /// </summary>
    public class Validation
    {
        /// <summary>
        /// An optional sign and decimal digits within the Int32 range, for example "3" or "-2".
        /// </summary>
        public bool IsInteger(string text)
        {
            int value;
            return Int32.TryParse(text, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// An optional sign, digits and an optional decimal point, for example "-0.392" or "10".
        /// The empty field that two adjacent separators produce is not a number.
        /// </summary>
        public bool IsNumber(string text)
        {
            return text != null && Regex.IsMatch(text, @"^[-+]?([0-9]+\.?[0-9]*|\.[0-9]+)$");
        }

        /// <summary>
        /// An integer above zero, for example a 1-based channel number.
        /// </summary>
        public bool IsPositiveNumber(string text)
        {
            return IsInteger(text) && Convert.ToInt32(text) > 0;
        }
    }
}
