namespace JalraRo.Radix.Security.Otp
{
    /// <summary>
    /// A one-time code and how long it stays valid.
    /// </summary>
    public class OtpResult
    {
        /// <summary>
        /// The code, CodeLength digits with leading zeros.
        /// </summary>
        public string Otp { get; set; }

        /// <summary>
        /// Seconds until the current time step ends and the code changes (1 to TotpInterval).
        /// </summary>
        public long RemainingSeconds { get; set; }
    }
}
