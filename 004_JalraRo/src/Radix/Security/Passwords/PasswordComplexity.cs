namespace JalraRo.Radix.Security.Passwords
{
    /// <summary>
    /// Character classes a generated password must contain. Every class of a complexity appears at
    /// least once in a password that is long enough to hold them all.
    /// </summary>
    public enum PasswordComplexity
    {
        /// <summary>
        /// Lower-case letters and digits.
        /// </summary>
        Low = 0,

        /// <summary>
        /// Lower-case letters, upper-case letters and digits.
        /// </summary>
        Medium = 1,

        /// <summary>
        /// Lower-case letters, upper-case letters, digits and special characters.
        /// </summary>
        High = 2
    }
}
