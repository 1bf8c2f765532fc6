namespace JalraRo.Radix.Security.Otp
{
    /// <summary>
    /// HMAC algorithm of a one-time code setup, as stored with the access data (MFAAlgorithm).
    /// </summary>
    public enum OtpAlgorithm
    {
        /// <summary>
        /// No one-time code is configured; no code can be generated.
        /// </summary>
        None = 0,

        /// <summary>
        /// HMAC-SHA1, the usual authenticator default.
        /// </summary>
        Sha1 = 1,

        /// <summary>
        /// HMAC-SHA256.
        /// </summary>
        Sha256 = 2,

        /// <summary>
        /// HMAC-SHA512.
        /// </summary>
        Sha512 = 3
    }
}
