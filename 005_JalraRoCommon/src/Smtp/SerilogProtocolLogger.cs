/*
 * Sends MailKit protocol traffic to Serilog at Debug level, tagging client bytes "C:" and server
 * bytes "S:". Client bytes are copied and detected secrets replaced with asterisks before logging,
 * so the caller's buffer stays unchanged.
 */
using MailKit;
using Serilog;
using System;
using System.Text;

namespace JalraRo.Common.Smtp
{
    internal class SerilogProtocolLogger : IProtocolLogger
    {
        private static readonly ILogger logger = Log.ForContext<SerilogProtocolLogger>();

        public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

        public void LogClient(byte[] buffer, int offset, int count)
        {
            // With no detector set, secrets is null and the client bytes are logged as they are.
            var secrets = AuthenticationSecretDetector?.DetectSecrets(buffer, offset, count);
            if (secrets != null && secrets.Count > 0)
            {
                var masked = (byte[])buffer.Clone();
                foreach (var secret in secrets)
                {
                    // The loop also stops at the array end, so a range running past the buffer
                    // cannot throw.
                    for (int i = secret.StartIndex; i < secret.StartIndex + secret.Length && i < masked.Length; i++)
                        masked[i] = (byte)'*';
                }
                buffer = masked;
            }

            logger.Debug("C: {buffer}", Encoding.Default.GetString(buffer, offset, count));
        }

        public void LogConnect(Uri uri)
        {
            logger.Debug("Connected to {uri}", uri);
        }

        public void LogServer(byte[] buffer, int offset, int count)
        {
            logger.Debug("S: {buffer}", Encoding.Default.GetString(buffer, offset, count));
        }

        /// <summary>
        /// Holds nothing to release, so disposing does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
