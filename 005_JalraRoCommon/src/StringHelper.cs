/*
 * String utilities: truncation with a trailing ellipsis, and decoding of a hex-encoded password.
 */
using System;
using System.Text;

namespace JalraRo.Common
{
    public static class StringHelper
    {
        public static string ShortenStringWithEtc(string value, int maxLength)
        {
            if ((value?.Length ?? 0) <= maxLength)
            {
                return value;
            }
            // Keeps maxLength-3 characters plus "...", so "abcdefgh" with 6 gives "abc..."; below
            // 3 the ellipsis itself is cut, so 2 gives "..".
            return (value.Substring(0, Math.Max(maxLength - 3, 0)) + "...").Substring(0, maxLength);
        }

        public static string DecryptPassword(string inPassword)
        {
            if (string.IsNullOrEmpty(inPassword)) return ""; // Abfangen leere Passwörter

            StringBuilder password = new StringBuilder();
            for (int i = 0; i < inPassword.Length; i += 2)
            {
                // Each pair of hex digits gives one character: odd values get 255 added, then all
                // values are halved. The input length must be even.
                int val = Convert.ToInt32(inPassword.Substring(i, 2), 16);
                if (val % 2 != 0) { val += 255; }
                val /= 2;
                password.Append(Convert.ToChar(val));
            }
            return password.ToString().TrimEnd();
        }
    }
}
