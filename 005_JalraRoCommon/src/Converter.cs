using System;
using System.Linq;
using System.Security;

namespace JalraRo.Common
{
    /// <summary>
    /// Eine Converter-Klasse, die beliebige Typen umwandeln kann
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Digits and upper-case letters in value order, so a character's index in this string is
        /// its base-36 digit value; for example 'A' is 10 and 'Z' is 35.
        /// </summary>
        private const string CharList = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Konvertiert einen string mit verschiedenen Werten (TRUE, FALSE) in einen bool
        /// </summary>
        /// <param name="valueString">string, der umgewandelt werden soll (kann auch leer sein)</param>
        /// <returns>Bool-Wert (true/false)</returns>
        private static bool ToBoolean(string valueString)
        {
            // Null and empty count as false instead of throwing, so an unset setting reads as
            // false.
            if (string.IsNullOrEmpty(valueString))
                return false;
            // Matching is case-insensitive and ignores surrounding whitespace, so " yes " and
            // "Yes" both give true.
            switch (valueString.Trim().ToUpper())
            {
                case "TRUE":
                case "YES":
                case "1":
                    return true;
                case "FALSE":
                case "NO":
                case "0":
                    return false;
            }

            // Any other text, for example "2" or "on", is rejected rather than guessed.
            throw new InvalidCastException(string.Format("Unable to cast string to bool (value = {0})", valueString));
        }

        /// <summary>
        /// Konvertiert eine alphanumerische Zeichenfolge in einen ULONG-Wert
        /// </summary>
        public static ulong DecodeFromBase36(string value)
        {
            // Digits are read from least significant (rightmost) upward, so pow is the digit's
            // place. For example "1Z" gives 35*1 + 1*36 = 71.
            var input = value.ToUpper().Reverse();
            ulong result = 0;
            int pow = 0;
            foreach (var c in input)
            {
                // A character outside CharList gets IndexOf -1, and the ulong cast of that wraps
                // to a huge value. Math.Pow works in double, so high powers of 36 lose precision
                // before the cast.
                result += (ulong)CharList.IndexOf(c) * (ulong)Math.Pow(36, pow);
                pow++;
            }
            return result;
        }

        /// <summary>
        /// Konvertiert einen Wert anhand des angegebenen Typ.
        /// </summary>
        /// <typeparam name="T">Generischer Typ</typeparam>
        /// <param name="value">Der zu konvertierende Wert</param>
        public static T Convert<T>(string value)
        {
            var typeTo = typeof(T);
            // The result is cast to T, so T must be the exact type Convert(string, Type) produces
            // for it.
            return (T)Convert(value, typeTo);
        }

        /// <summary>
        /// Konvertiert einen Wert anhand des angegebenen Typ.
        /// </summary>
        /// <param name="value">Der zu konvertierende Wert.</param>
        /// <param name="type">Typ des zurückgegebenen Objekts.</param>
        public static object Convert(string value, Type type)
        {
            // Enum names are matched case-insensitively. A numeric string is also accepted by
            // Enum.Parse.
            if (type.IsEnum)
                return Enum.Parse(type, value, true);

            if (type == typeof(bool))
                return ToBoolean(value);

            // Stored secrets may be either protected or plain. Decrypting is tried first, and the
            // raw text is used when Unprotect returns null.
            if (type == typeof(SecureString))
            {
                SecureString ss = new SecureString();
                string valueCompare = value;
                // Null or empty yields an empty SecureString instead of an error.
                if (string.IsNullOrEmpty(valueCompare))
                    return ss;
                string valueUnprotected = valueCompare.Unprotect();
                if (valueUnprotected != null)
                    valueUnprotected.ToCharArray().ToList().ForEach(p => ss.AppendChar(p));
                else
                    valueCompare.ToCharArray().ToList().ForEach(p => ss.AppendChar(p));
                return ss;
            }

            // All other types go through ChangeType, which uses the current culture for numbers
            // and dates.
            return System.Convert.ChangeType(value, type);
        }
    }

    /// <summary>
    /// Symmetric AES with one fixed key and IV, so equal clear texts always give equal cipher
    /// texts.
    /// </summary>
    public static class DataProtectionExtensions
    {
        private static readonly string key = "REPLACE_WITH_BASE64_AES_KEY";
        private static readonly string iv = "REPLACE_WITH_BASE64_AES_IV";

        /// <summary>
        /// Verschlüsselt den gegebenen Text und gibt diesen zurück.
        /// </summary>
        public static string Protect(this string clearText)
        {
            // Empty input maps to "", which matches Unprotect's handling of "". This keeps an
            // empty value empty across a round trip.
            if (string.IsNullOrEmpty(clearText))
                return "";
            var clearBytes = System.Convert.FromBase64String(key);
            var ivBytes = System.Convert.FromBase64String(iv);
            byte[] encryptedText = EncryptStringToBytes_Aes(clearText, clearBytes, ivBytes);
            string encryptedString = System.Convert.ToBase64String(encryptedText);
            return encryptedString;
        }

        /// <summary>
        /// Entschlüsselt den angegebenen Text und gibt diesen zurück.
        /// </summary>
        public static string Unprotect(this string encryptedText)
        {
            // "" means empty and null means the input could not be decrypted. Converter.Convert
            // depends on this difference to fall back to the raw text.
            if (string.IsNullOrEmpty(encryptedText))
                return "";
            try
            {
                var encryptedTextBytes = System.Convert.FromBase64String(encryptedText);
                var encryptedKeyBytes = System.Convert.FromBase64String(key);
                var encryptedIVBytes = System.Convert.FromBase64String(iv);
                return DecryptStringFromBytes_Aes(encryptedTextBytes, encryptedKeyBytes, encryptedIVBytes);
            }
            catch
            {
                // Bad Base64, a wrong key or a padding error all end up here as null.
                return null;
            }
        }

        #region .Net 3.5 Verschlüsselung

        /// <summary>
        /// Plain text is written as UTF-8 through StreamWriter's default encoding, and
        /// DecryptStringFromBytes_Aes reads it back with StreamReader's default.
        /// </summary>
        private static byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");
            byte[] encrypted;

            // Create an Aes object
            // with the specified key and IV.
            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create an encryptor to perform the stream transform.
                System.Security.Cryptography.ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for encryption.
                using (System.IO.MemoryStream msEncrypt = new System.IO.MemoryStream())
                {
                    // Aes.Create defaults to CBC with PKCS7 padding, so the output length is a
                    // multiple of 16 bytes.
                    using (System.Security.Cryptography.CryptoStream csEncrypt = new System.Security.Cryptography.CryptoStream(msEncrypt, encryptor, System.Security.Cryptography.CryptoStreamMode.Write))
                    {
                        using (System.IO.StreamWriter swEncrypt = new System.IO.StreamWriter(csEncrypt))
                        {
                            //Write all data to the stream.
                            swEncrypt.Write(plainText);
                        }
                        // Read after the writer is disposed, because disposing it flushes the
                        // final padded block into msEncrypt. Reading earlier would truncate the
                        // cipher text.
                        encrypted = msEncrypt.ToArray();
                    }
                }
            }

            // Return the encrypted bytes from the memory stream.
            return encrypted;
        }

        /// <summary>
        /// Key and IV must match the ones used for encryption. A mismatch usually throws a
        /// CryptographicException, which Unprotect turns into null.
        /// </summary>
        private static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            // Check arguments.
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");
            if (Key == null || Key.Length == 0)
                throw new ArgumentNullException("Key");
            if (IV == null || IV.Length == 0)
                throw new ArgumentNullException("IV");

            // Declare the string used to hold
            // the decrypted text.
            string plaintext = null;

            // Create an Aes object
            // with the specified key and IV.
            using (System.Security.Cryptography.Aes aesAlg = System.Security.Cryptography.Aes.Create())
            {
                aesAlg.Key = Key;
                aesAlg.IV = IV;

                // Create a decryptor to perform the stream transform.
                System.Security.Cryptography.ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

                // Create the streams used for decryption.
                using (System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream(cipherText))
                {
                    using (System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, decryptor, System.Security.Cryptography.CryptoStreamMode.Read))
                    {
                        using (System.IO.StreamReader srDecrypt = new System.IO.StreamReader(csDecrypt))
                        {
                            // Read the decrypted bytes from the decrypting stream
                            // and place them in a string.
                            plaintext = srDecrypt.ReadToEnd();
                        }
                    }
                }
            }

            return plaintext;
        }
        #endregion
    }
}
