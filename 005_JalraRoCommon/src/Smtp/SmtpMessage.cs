/*
 * Sends mail over SMTP using MailKit. Send(Message) converts a Message into a MimeMessage and
 * opens a client through GetSmtpClient, with NLog protocol tracing when EnableLogging is set. It
 * then applies the certificate callback and TLS settings, connects, authenticates if Username is
 * set, sends and disconnects. The obsolete Send(MailMessage) routes port 465 with SSL through
 * SendImplicitSmtp and everything else through System.Net.Mail. All connection settings are read
 * from the properties at send time.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Security;
using System.Security.Authentication;
using System.Threading;
using JalraRo.Common.ExtensionMethods;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using NLog;
using SmtpClient = MailKit.Net.Smtp.SmtpClient;

namespace JalraRo.Common.Smtp
{
    internal class NLogProtocolLogger : IProtocolLogger
    {
        private static readonly ILogger logger = LogManager.GetCurrentClassLogger();

        public IAuthenticationSecretDetector AuthenticationSecretDetector { get; set; }

        // C: means the data was sent by the client
        // S: means the data was sent by the server
        public void LogClient(byte[] buffer, int offset, int count)
        {
            // Works on a copy: secrets that MailKit detects are replaced with '*' for the log
            // while the buffer MailKit sends stays untouched. StartIndex is used as an index into
            // the whole buffer.
            var data = (byte[])buffer.Clone();
            var secrets = AuthenticationSecretDetector?.DetectSecrets(buffer, offset, count);
            if (secrets != null)
            {
                foreach (var secret in secrets)
                {
                    for (int i = 0; i < secret.Length; i++)
                        data[secret.StartIndex + i] = (byte)'*';
                }
            }
            logger.Debug("C: {buffer}", System.Text.Encoding.Default.GetString(data, offset, count));
        }

        public void LogConnect(Uri uri)
        {
            logger.Debug("Connected to {uri}", uri);
        }

        public void LogServer(byte[] buffer, int offset, int count)
        {
            // Server replies are logged unmasked and decoded with the default encoding.
            logger.Debug("S: {buffer}", System.Text.Encoding.Default.GetString(buffer, offset, count));
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }

    public class SmtpMessage
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public SecureString Password { get; set; }
        /// <summary>
        /// Read only by the System.Net.Mail path, where it is in milliseconds.
        /// </summary>
        public int Timeout { get; set; }
        public bool EnableSsl { get; set; }
        public bool EnableLogging { get; set; }

        /// <summary>
        /// Takes effect only when EnableSsl is true; otherwise connections use None.
        /// </summary>
        public SecureSocketOptions SocketOptions { get; set; } = SecureSocketOptions.Auto;

        public RemoteCertificateValidationCallback ServerCertificateValidationCallback { get; set; }

        protected bool SendImplicitSmtp(MailMessage message)
        {
            // MimeKit's explicit conversion builds a MimeMessage from the System.Net.Mail message.
            MimeMessage mimeMessage = (MimeMessage)message;
            // A plain client is created here, so EnableLogging has no effect on this path.
            using (var client = new SmtpClient())
            {
                if (ServerCertificateValidationCallback != null)
                {
                    client.ServerCertificateValidationCallback = ServerCertificateValidationCallback;
                }
                // TLS 1.1 is added to whatever protocols the client already allows.
                client.SslProtocols = client.SslProtocols | SslProtocols.Tls11;
                client.Connect(Host, Port, (MailKit.Security.SecureSocketOptions)(EnableSsl ? SocketOptions : SecureSocketOptions.None));

                if (!string.IsNullOrEmpty(Username))
                {
                    // Password must be set whenever Username is, because ToUnsecureString throws
                    // on null.
                    client.Authenticate(Username, Password.ToUnsecureString());
                }

                client.Send(mimeMessage);

                // Passing true sends QUIT before the connection closes.
                client.Disconnect(true);
            }
            return true;
        }

        [Obsolete("Use Send with Message class")]
        public void Send(MailMessage message)
        {
            // Port 465 with SSL goes through MailKit; every other combination uses System.Net.Mail
            // with its own EnableSsl flag.
            if (Port == 465 && EnableSsl)
            {
                SendImplicitSmtp(message);
            }
            else
            {
                var smtpClient = new System.Net.Mail.SmtpClient(Host, Port);

                smtpClient.UseDefaultCredentials = false;
                if (!string.IsNullOrEmpty(Username))
                    smtpClient.Credentials = new System.Net.NetworkCredential(Username, Password);

                smtpClient.EnableSsl = EnableSsl;
                smtpClient.Timeout = Timeout;
                smtpClient.Send(message);
            }

            // Attachments are disposed after either path, releasing their content streams; if
            // sending throws, this line is not reached.
            message.Attachments.ToList().ForEach(a => { a.Dispose(); });
        }

        protected SmtpClient GetSmtpClient()
        {
            if (EnableLogging)
            {
                return new SmtpClient(new NLogProtocolLogger());
            }
            else
            {
                return new SmtpClient();
            }
        }

        public bool Send(Message message)
        {
            MimeMessage mimeMessage = new MimeMessage();

            // MailboxAddress.Parse throws on a malformed address, before any connection is opened.
            mimeMessage.From.Add(MimeKit.MailboxAddress.Parse(message.From));

            message.To?.ForEach(to => { mimeMessage.To.Add(MimeKit.MailboxAddress.Parse(to)); });
            message.Cc?.ForEach(cc => { mimeMessage.Cc.Add(MimeKit.MailboxAddress.Parse(cc)); });
            message.Bcc?.ForEach(bcc => { mimeMessage.Bcc.Add(MimeKit.MailboxAddress.Parse(bcc)); });

            // An empty subject leaves the Subject header unset.
            if (!string.IsNullOrEmpty(message.Subject))
                mimeMessage.Subject = message.Subject;
            var builder = new BodyBuilder();

            if (message.IsBodyHtml) {
                builder.HtmlBody = message.Body;
            }
            else {
                builder.TextBody = message.Body;
            }

            // Attachments holds file paths, and BodyBuilder reads each file as it is added, so a
            // missing file fails here.
            message.Attachments?.ForEach(filename => { builder.Attachments.Add(filename); });

            mimeMessage.Body = builder.ToMessageBody();

            using (var client = GetSmtpClient())
            {                
                if (ServerCertificateValidationCallback != null)
                {
                    client.ServerCertificateValidationCallback = ServerCertificateValidationCallback;
                }                
                // Uses the same certificate and TLS setup as SendImplicitSmtp.
                client.SslProtocols = client.SslProtocols | SslProtocols.Tls11;                
                client.Connect(Host, Port, (MailKit.Security.SecureSocketOptions)(EnableSsl ? SocketOptions : SecureSocketOptions.None));

                if (!string.IsNullOrEmpty(Username))
                {
                    client.Authenticate(Username, Password.ToUnsecureString());
                }
                client.Send(mimeMessage);

                client.Disconnect(true);
            }
            // Always returns true; any failure surfaces as an exception instead.
            return true;
        }
    }
}
