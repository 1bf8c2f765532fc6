using System;
using System.Text;

namespace JalraRo.Common.HashFunctions
{
    public static class MD5Hash
    {
        /// <summary>
        ///     Returns the MD5 hash of the text provided. A helper method for
        /// retrieving an MD5 hash without directly accessing the hashing provider. By default,
        /// the Windows-1252 encoding will be used when converting the string into
        /// a byte array. This is required for the hashing function.
        /// </summary>
        /// <returns>MD5 hash of the text provided.</returns>
        public static string GetHash(string textToHash, Encoding encoding = null)
        {
            // Null and empty input both return an empty string, not the hash of zero bytes, so
            // Verify(null, "") is true.
            if (string.IsNullOrEmpty(textToHash))
            {
                return "";
            }

            System.Security.Cryptography.MD5CryptoServiceProvider md5CryptoServiceProvider = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // On .NET Core and later, code page 1252 is only available after
            // CodePagesEncodingProvider has been registered.
            encoding = encoding ?? Encoding.GetEncoding(1252); // Equal to Encoding.Default but cross platform
            byte[] bytesToHash = encoding.GetBytes(textToHash);
            // Yields 32 uppercase hex digits with the dashes removed, e.g. "9E-10-..." becomes
            // "9E10...".
            return BitConverter.ToString(md5CryptoServiceProvider.ComputeHash(bytesToHash)).Replace("-", "");
        }

        public static bool Verify(string value, string hash, Encoding encoding = null)
        {
            string valueHash = GetHash(value, encoding);
            // Case-insensitive, so stored lowercase hashes still match.
            return StringComparer.OrdinalIgnoreCase.Compare(valueHash, hash) == 0;
        }
    }

}
