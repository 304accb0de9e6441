using System;
using System.Collections;
using System.Data;
using System.Globalization;

namespace FENDANIA.Client.Core
{
    /// <summary>
    /// Conversions of the texts that the server and the screens exchange; numbers use the
    /// invariant culture.
    /// </summary>
    public static class Extensions
    {
        private const NumberStyles DecimalStyle = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint;

        /// <summary>
        /// "1" and "true" (any case) are true; everything else is false.
        /// </summary>
        public static bool StringToBoolean(this string value)
        {
            return value == "1" || String.Equals(value, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// An empty text gives 0; text that is not a number throws.
        /// </summary>
        public static decimal StringToDecimal(this string value)
        {
            return String.IsNullOrEmpty(value) ? 0 : Decimal.Parse(value, DecimalStyle, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Succeeds on an empty text with 0, so an empty box counts as a quantity of 0.
        /// </summary>
        public static bool StringToDecimal(this string value, out decimal number)
        {
            number = 0;
            return String.IsNullOrEmpty(value) || Decimal.TryParse(value, DecimalStyle, CultureInfo.InvariantCulture, out number);
        }

        /// <summary>
        /// Invariant text without trailing zeros: 1.50 gives "1.5".
        /// </summary>
        public static string DecimalToString(this decimal value)
        {
            return value.ToString("0.############################", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Cuts toward zero after the given number of decimal digits: 0.12345 to four digits is 0.1234.
        /// </summary>
        public static decimal Truncate(this decimal value, int digits)
        {
            decimal factor = 1;
            for (int i = 0; i < digits; i++) factor *= 10;
            return Decimal.Truncate(value * factor) / factor;
        }

        /// <summary>
        /// The data set stored under name (the screen data's or a response's), or null.
        /// </summary>
        public static DataSet GetDataSet(this Hashtable values, string name)
        {
            return values[name] as DataSet;
        }
    }
}
