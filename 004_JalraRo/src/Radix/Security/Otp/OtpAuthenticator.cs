using System.Security.Cryptography;

namespace JalraRo.Radix.Security.Otp
{
    /// <summary>
    /// Time-based one-time codes (TOTP, RFC 6238) for a shared secret, as an authenticator app shows
    /// them. The secret is Base32 (RFC 4648; case, blanks and '=' padding are ignored). The counter
    /// is the number of TotpInterval steps since the Unix epoch; its 8 bytes (big-endian) are signed
    /// with HMAC of the algorithm and cut down by dynamic truncation (RFC 4226) to CodeLength digits.
    /// </summary>
    public class OtpAuthenticator
    {
        private const string Base32Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

        private readonly byte[] _secret;
        private readonly OtpAlgorithm _algorithm;

        /// <summary>
        /// Takes the Base32 secret and the algorithm; a secret with other characters throws
        /// FormatException.
        /// </summary>
        public OtpAuthenticator(string secret, OtpAlgorithm algorithm)
        {
            _secret = DecodeBase32(secret);
            _algorithm = algorithm;
        }

        /// <summary>
        /// Length of a time step in seconds; 30 unless set.
        /// </summary>
        public int TotpInterval { get; set; } = 30;

        /// <summary>
        /// Number of digits of a code; 6 unless set.
        /// </summary>
        public int CodeLength { get; set; } = 6;

        /// <summary>
        /// Returns the code of the current time step and the seconds it stays valid. Throws
        /// NotSupportedException for OtpAlgorithm.None.
        /// </summary>
        public OtpResult GetOtp()
        {
            var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var counter = now / TotpInterval;

            var message = new byte[8];
            System.Buffers.Binary.BinaryPrimitives.WriteInt64BigEndian(message, counter);

            var hash = _algorithm switch
            {
                OtpAlgorithm.Sha1 => HMACSHA1.HashData(_secret, message),
                OtpAlgorithm.Sha256 => HMACSHA256.HashData(_secret, message),
                OtpAlgorithm.Sha512 => HMACSHA512.HashData(_secret, message),
                _ => throw new NotSupportedException($"No one-time code for algorithm {_algorithm}.")
            };

            var offset = hash[^1] & 0x0F;
            var binary = (hash[offset] & 0x7F) << 24 | hash[offset + 1] << 16 | hash[offset + 2] << 8 | hash[offset + 3];
            var code = CodeLength < 10 ? binary % (long)Math.Pow(10, CodeLength) : binary;

            return new OtpResult
            {
                Otp = code.ToString().PadLeft(CodeLength, '0'),
                RemainingSeconds = TotpInterval - now % TotpInterval
            };
        }

        private static byte[] DecodeBase32(string secret)
        {
            var bytes = new List<byte>();
            int buffer = 0, bits = 0;

            foreach (var c in secret.ToUpperInvariant())
            {
                if (char.IsWhiteSpace(c) || c == '=')
                    continue;

                var value = Base32Alphabet.IndexOf(c);
                if (value < 0)
                    throw new FormatException("The one-time code secret is not Base32.");

                buffer = buffer << 5 | value;
                bits += 5;
                if (bits >= 8)
                {
                    bits -= 8;
                    bytes.Add((byte)(buffer >> bits));
                    buffer &= (1 << bits) - 1;
                }
            }

            return bytes.ToArray();
        }
    }
}
