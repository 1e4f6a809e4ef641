// Replacement for the library type PWLib.StringUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PWLib
{
    public static class StringUtil
    {
        /// <summary>
        /// Parses hex such as "3B0420" or "3B 04 20" (whitespace separates groups, each group is
        /// whole bytes). An empty string gives no bytes; bad input throws FormatException.
        /// </summary>
        public static byte[] HexStringToBytes(string hex)
        {
            var bytes = new List<byte>();
            foreach (string group in hex.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                if (group.Length % 2 != 0)
                    throw new FormatException("Invalid hex string: " + hex);
                for (int i = 0; i < group.Length; i += 2)
                {
                    byte b;
                    if (!byte.TryParse(group.Substring(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out b))
                        throw new FormatException("Invalid hex string: " + hex);
                    bytes.Add(b);
                }
            }
            return bytes.ToArray();
        }

        /// <summary>"3B 04 20"</summary>
        public static string ToHexString(IEnumerable<byte> bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }

        /// <summary>Parses with the invariant culture ('.' decimal point, no grouping); throws on bad input.</summary>
        public static double ParseDoubleStrict(string s)
        {
            return double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public static bool TryParseDoubleStrict(string s, out double value)
        {
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        public static string FormatDoubleStrict(double value, string format)
        {
            return value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>Turns \r\n, \r and \n into Environment.NewLine.</summary>
        public static string ConvertToPlatformNewlines(string text)
        {
            return Regex.Replace(text, "\r\n|\r|\n", Environment.NewLine);
        }

        /// <summary>
        /// Binary digits, padded with zeros to at least minDigits and split by spaces into groups
        /// of groupSize counted from the right, e.g. (3, 8, 4) gives "0000 0011".
        /// </summary>
        public static string ToBinaryString(long value, int minDigits, int groupSize)
        {
            string digits = Convert.ToString(value, 2).PadLeft(minDigits, '0');
            if (groupSize <= 0)
                return digits;
            var sb = new StringBuilder();
            for (int i = 0; i < digits.Length; i++)
            {
                if (i > 0 && (digits.Length - i) % groupSize == 0)
                    sb.Append(' ');
                sb.Append(digits[i]);
            }
            return sb.ToString();
        }
    }
}
