// Replacement for the library type PWLib.StringUtil: written from its callers in this program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace PWLib
{
    public static class StringUtil
    {
        public static byte[] HexStringToBytes(string hex) { throw new NotImplementedException(); }
        public static string ToHexString(IEnumerable<byte> bytes) { throw new NotImplementedException(); }
        public static double ParseDoubleStrict(string s) { throw new NotImplementedException(); }
        public static bool TryParseDoubleStrict(string s, out double value) { throw new NotImplementedException(); }
        public static string FormatDoubleStrict(double value, string format) { throw new NotImplementedException(); }
        public static string ConvertToPlatformNewlines(string text) { throw new NotImplementedException(); }
        public static string ToBinaryString(long value, int minDigits, int groupSize) { throw new NotImplementedException(); }
    }
}
