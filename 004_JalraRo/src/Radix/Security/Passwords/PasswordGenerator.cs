using System.Security.Cryptography;

namespace JalraRo.Radix.Security.Passwords
{
    /// <summary>
    /// Generates random passwords with the cryptographic random number generator. The complexity
    /// decides the character classes (see PasswordComplexity); one character of each class is
    /// placed first, the rest is drawn from all classes together, and the result is shuffled.
    /// </summary>
    public class PasswordGenerator
    {
        private const string LowerCase = "abcdefghijklmnopqrstuvwxyz";
        private const string UpperCase = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private const string Digits = "0123456789";
        private const string Specials = "!#$%&()*+,-./:;<=>?@[]_{}";

        private readonly int _minLength;
        private readonly int _maxLength;

        /// <summary>
        /// Sets the defaults reported to callers and the bounds that every requested length is
        /// clamped into.
        /// </summary>
        public PasswordGenerator(PasswordComplexity defaultComplexity, int defaultLength, int minLength, int maxLength)
        {
            DefaultComplexity = defaultComplexity;
            DefaultLength = defaultLength;
            _minLength = minLength;
            _maxLength = maxLength;
        }

        /// <summary>
        /// Length to use when the caller asks for none.
        /// </summary>
        public int DefaultLength { get; }

        /// <summary>
        /// Complexity to use when the caller asks for none.
        /// </summary>
        public PasswordComplexity DefaultComplexity { get; }

        /// <summary>
        /// Returns a new password of the given length (clamped to the minimum and maximum length)
        /// that contains the character classes of complexity. When the length is shorter than the
        /// number of classes, only the first classes fit.
        /// </summary>
        public string Generate(int length, PasswordComplexity complexity)
        {
            length = Math.Clamp(length, _minLength, _maxLength);

            string[] classes = complexity switch
            {
                PasswordComplexity.Low => [LowerCase, Digits],
                PasswordComplexity.Medium => [LowerCase, UpperCase, Digits],
                _ => [LowerCase, UpperCase, Digits, Specials]
            };
            var all = string.Concat(classes);

            var password = new char[length];
            for (var i = 0; i < length; i++)
            {
                var pool = i < classes.Length ? classes[i] : all;
                password[i] = pool[RandomNumberGenerator.GetInt32(pool.Length)];
            }

            RandomNumberGenerator.Shuffle(password.AsSpan());

            return new string(password);
        }
    }
}
