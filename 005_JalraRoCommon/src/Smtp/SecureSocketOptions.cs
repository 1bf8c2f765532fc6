namespace JalraRo.Common.Smtp
{
    /// <summary>
    /// Secure socket connection options.
    /// </summary>
    public enum SecureSocketOptions
    {
        /// <summary>
        /// No SSL or TLS encryption should be used.
        /// </summary>
        None,

        /// <summary>
        /// Allows the client to decide which SSL or TLS options to use.
        /// </summary>
        Auto,

        /// <summary>
        /// The connection should use SSL or TLS encryption on connect.
        /// </summary>
        SslOnConnect,

        /// <summary>
        /// Switches the connection to TLS encryption using the STARTTLS extension.
        /// </summary>
        StartTls,

        /// <summary>
        /// Switches the connection to TLS encryption if the SMTP server supports the STARTTLS
        /// extension.
        /// </summary>
        StartTlsWhenAvailable
    }
}
