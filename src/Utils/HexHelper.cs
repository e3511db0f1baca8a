/*
 * Converts between byte arrays and text for the command paths: strings of hex digits to bytes and
 * back, and plain strings to their ASCII bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SCommTest.Utils
{
    public class HexHelper
    {
        public static byte[] StrToHexs(string str)
        {
            byte[] hexs = null;
            string _s = str.Replace(" ", "");
            // After spaces are removed, an odd digit count returns null instead of throwing, and a
            // non-hex character makes byte.Parse throw; "0A 1B" gives {0x0A, 0x1B}.
            if (_s.Length % 2 == 0)
            {
                hexs = new byte[_s.Length / 2];
                int idx = 0;
                for (int i = 0; i <= _s.Length - 2; i += 2)
                {
                    hexs[idx] = byte.Parse(_s.Substring(i, 2), System.Globalization.NumberStyles.HexNumber);
                    idx++;
                }
            }
            return hexs;
        }
        public static string HexsToStr(byte[] hexs)
        {
            // Each byte becomes two uppercase digits with no separator, so {0x0A, 0x1B} gives
            // "0A1B".
            IEnumerable<string> hexList = hexs.Select(o => o.ToString("X2"));
            StringBuilder hexBuilder = new StringBuilder();
            foreach (string hex in hexList)
            {
                hexBuilder.Append(hex);
            }
            string str = hexBuilder.ToString();
            return str;
        }

        public static byte[] StrToASCHexs(string str)
        {
            string _s = str.Replace(" ", "");
            // The bytes are the character codes, not parsed hex, so "A 1" gives {0x41, 0x31}.
            byte[] hexs = Encoding.ASCII.GetBytes(_s);
            return hexs;
        }
    }
}
