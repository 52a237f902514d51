/*
 * Converts non-negative longs to and from uppercase base-36 digit strings, most significant digit
 * first. Decode accepts either letter case because it uppercases before looking up each digit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SelneRia {
    public static class Base36 {
        private const string CharList = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        public static string Encode(long input) {
            if (input < 0) { throw new ArgumentOutOfRangeException("input", input, "input cannot be negative"); }

            char[] charArray = CharList.ToCharArray();
            var result = new Stack<char>();
            // Zero never enters the loop, so Encode(0) returns an empty string. For 100, 'S'
            // (remainder 28) is pushed first, then '2', and popping gives "2S".
            while (input != 0) {
                result.Push(charArray[input % 36]);
                input /= 36;
            }
            return new string(result.ToArray());
        }

        public static long Decode(string input) {
            var reversed = input.ToUpper().Reverse();
            long result = 0;
            int pos = 0;
            foreach (char c in reversed) {
                result += CharList.IndexOf(c) * (long)Math.Pow(36, pos);
                pos++;
            }
            return result;
        }
    }
}
