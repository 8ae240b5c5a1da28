/*
 * Sends one plain-text email over SMTP with MailKit and keeps a text log of each attempt in an
 * in-memory stream. The public SendEmail connects with the stored configuration and authenticates
 * when a password is set and the server allows it. It then logs the server's capabilities, turns
 * the EmailMessage into a MimeMessage, sends it and disconnects. The private helpers rethrow
 * MailKit failures as general exceptions with context. LogMemoryStream is shared across calls, so
 * error text and the SMTP protocol transcript of every attempt build up there.
 */
using System;
using System.IO;
using Kernel.dotnet.Email.Interface;
using Kernel.dotnet.Email.Model;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace Kernel.dotnet.Email.ViewModel.Helper
{
    public class MailKitHelper : ISendEmail
    {
        /// <summary>
        /// Supplies the host, port, timeout, credentials and From address; it is set once in the
        /// constructor and reused for every send.
        /// </summary>
        private readonly SmtpConfiguration _configuration;
        /// <summary>
        /// The text body comes only from Body, and BodyBuilder reads each attachment path from
        /// disk. Each To and Cc entry is parsed as a single mailbox, so a malformed address makes
        /// Parse throw and ends the send attempt before anything is transmitted.
        /// </summary>
        private MimeMessage CreateMailKitMessage(EmailMessage email)
        {
            BodyBuilder builder = new BodyBuilder();
            builder.TextBody = email.Body;
            if (email?.AttachmentsPaths != null) { foreach (var attachment in email.AttachmentsPaths) { builder.Attachments.Add(attachment); } }
            var mailMsg = new MimeMessage();
            if (email?.ToAddresses != null) foreach (var customer in email?.ToAddresses) { mailMsg.To.Add(MailboxAddress.Parse(customer)); }
            if (email?.CcAddresses != null) foreach (var customer in email?.CcAddresses) { mailMsg.Cc.Add(MailboxAddress.Parse(customer)); }
            // From always comes from the configuration, while the Sender header takes the
            // message's own Sender, so the two can differ.
            mailMsg.From.Add(MailboxAddress.Parse(_configuration.Sender));
            mailMsg.Sender = MailboxAddress.Parse(email.Sender);
            mailMsg.Subject = email.Title;
            mailMsg.Body = builder.ToMessageBody();
            return mailMsg;
        }
        private void Authentificate(SmtpConfiguration smtpConfig, SmtpClient client)
        {
            // Skipped when the server advertises no AUTH extension, in which case sending
            // continues unauthenticated.
            if ((client.Capabilities & SmtpCapabilities.Authentication) != 0)
            {
                try
                {
                    client.Authenticate(smtpConfig.UserName, smtpConfig.Password);
                }
                catch (AuthenticationException ae)
                {
                    throw new Exception($"Invalid user name or password. {ae.Message} user: {smtpConfig.UserName}", ae);
                }
                catch (SmtpCommandException serAuethexc)
                {
                    throw new Exception($"Error trying to authenticate: {serAuethexc.Message} StatusCode: {serAuethexc.StatusCode}", serAuethexc);
                }
                catch (SmtpProtocolException protocolEx)
                {
                    throw new Exception($"Protocol error while trying to authenticate: {protocolEx.Message}", protocolEx);
                }
            }
        }
        private void LogServerCapabilities(SmtpClient client)
        {
            // Writes one line for each capability of interest into the shared log; MaxSize is
            // reported only when the server announces a SIZE limit.
            _logStreamWriter.WriteLine("Checking server capabilities");
            if ((client.Capabilities & SmtpCapabilities.Authentication) != 0)
            {
                var mechanisms = string.Join(", ", client.AuthenticationMechanisms);
                _logStreamWriter.WriteLine("The SMTP server supports the following SASL mechanisms: {0}", mechanisms);
            }
            if ((client.Capabilities & SmtpCapabilities.Size) != 0) _logStreamWriter.WriteLine("The SMTP server has a size restriction on messages: {0}.", client.MaxSize);
            if ((client.Capabilities & SmtpCapabilities.Dsn) != 0) _logStreamWriter.WriteLine("The SMTP server supports delivery-status notifications.");
            if ((client.Capabilities & SmtpCapabilities.EightBitMime) != 0) _logStreamWriter.WriteLine("The SMTP server supports Content-Transfer-Encoding: 8bit");
            if ((client.Capabilities & SmtpCapabilities.BinaryMime) != 0) _logStreamWriter.WriteLine("The SMTP server supports Content-Transfer-Encoding: binary");
            if ((client.Capabilities & SmtpCapabilities.UTF8) != 0) _logStreamWriter.WriteLine("The SMTP server supports UTF-8 in message headers.");
        }
        private void MakeSmtpConnection(SmtpConfiguration smtpConfig, SmtpClient client)
        {
            try
            {
                // The server certificate is accepted only when validation reported no SSL policy
                // errors.
                client.ServerCertificateValidationCallback =
                    (s, c, h, e) => e == System.Net.Security.SslPolicyErrors.None;
                // MailKit reads Timeout in milliseconds.
                client.Timeout = smtpConfig.TimeOutLimit;
                // Auto lets MailKit choose implicit SSL or STARTTLS from the port and from what
                // the server offers.
                client.Connect(smtpConfig.Host, smtpConfig.Port, SecureSocketOptions.Auto);
            }
            catch (SmtpCommandException ex)
            {
                throw new Exception($"Connection fail {smtpConfig.Host}:{smtpConfig.Port} Ssl option:Auto Status code {ex.StatusCode}",ex);
            }
            catch (SmtpProtocolException connection)
            {
                throw new Exception($"Connection fail - Protocol error while trying to connect: {connection.Message}", connection);
            }
        }
        /// <summary>
        /// Logs a command failure first. It then turns message, sender or recipient rejection into
        /// a descriptive exception and rethrows any other error code as it is.
        /// </summary>
        private void SendEmail(SmtpClient client, MimeMessage message)
        {
            try
            {
                client.Send(message);
            }
            catch (SmtpCommandException ex)
            {
                _logStreamWriter.WriteLine("Error sending message: {0}", ex.Message);
                _logStreamWriter.WriteLine("\tStatusCode: {0}", ex.StatusCode);
                switch (ex.ErrorCode)
                {
                    case SmtpErrorCode.MessageNotAccepted:
                        throw new Exception("Message not accepted", ex);
                    case SmtpErrorCode.SenderNotAccepted:
                        throw new Exception($"Sender not accepted: {ex.Mailbox}", ex);
                    case SmtpErrorCode.RecipientNotAccepted:
                        throw new Exception($"Recipient not accepted: {ex.Mailbox}", ex);
                    default:
                        // A bare throw keeps the original SmtpCommandException and its stack
                        // trace.
                        throw;
                }
            }
        }
        /// <summary>
        /// Holds the accumulated log: _logStreamWriter writes into it, and each send appends its
        /// protocol transcript, so the content grows across calls on the same instance.
        /// </summary>
        public MemoryStream LogMemoryStream { get; set; }
        /// <summary>
        /// Builds a file name from the current local time, formatted as year, month and day, then
        /// an underscore, then hour, minute and second.
        /// </summary>
        public string GetNewLogName => $"mail_error_{DateTime.Now:yyyyMMdd_HHmmss}.log";
        public StreamWriter _logStreamWriter;
        private string _logPath = Environment.CurrentDirectory + "\\mail_logs";
        public MailKitHelper(SmtpConfiguration configuration)
        {
            _configuration = configuration;
            LogMemoryStream = new MemoryStream();
            _logStreamWriter = new StreamWriter(LogMemoryStream);
            // AutoFlush pushes each WriteLine into LogMemoryStream at once, so the stream is
            // current even while an exception propagates.
            _logStreamWriter.AutoFlush = true;
        }
        public void SendEmail(EmailMessage emailMsg)
        {
            // Captures the raw SMTP conversation for this call only; ProtocolLogger writes every
            // command and response into it.
            MemoryStream memoryStreamLoger = new MemoryStream();
            using (var protocolMailLogger = new ProtocolLogger(memoryStreamLoger))
            {
                using (var smtpClient = new SmtpClient(protocolMailLogger))
                {
                    try
                    {
                        MakeSmtpConnection(_configuration, smtpClient);
                        // Authentication is attempted only when a password is configured; with an
                        // empty password the connection is used without logging in.
                        if (!string.IsNullOrEmpty(_configuration.Password)) { Authentificate(_configuration, smtpClient); }
                        LogServerCapabilities(smtpClient);
                        var mimeMessage = this.CreateMailKitMessage(emailMsg);
                        SendEmail(smtpClient, mimeMessage);
                        // Disconnect(true) sends QUIT before closing. It runs only on success; on
                        // failure the using block disposes the client.
                        smtpClient.Disconnect(true);
                    }
                    catch (Exception ex)
                    {
                        // A failure from connecting, authenticating, building or sending is
                        // written to the shared log, after two blank lines and a separator before
                        // the stack trace, and is then rethrown unchanged.
                        this._logStreamWriter.WriteLine(ex.Message);
                        this._logStreamWriter.WriteLine(this._logStreamWriter.NewLine + this._logStreamWriter.NewLine + " ===================== " + ex.StackTrace);
                        throw;
                    }
                    finally
                    {
                        // Runs on both success and failure and appends the whole transcript after
                        // any error lines. It sits inside the using blocks, so it runs before the
                        // logger and client are disposed.
                        memoryStreamLoger.WriteTo(LogMemoryStream);
                    }
                }
            }
        }
        /// <summary>
        /// The finalizer flushes and closes the writer, and closing the writer also closes
        /// LogMemoryStream.
        /// </summary>
        ~MailKitHelper()
        {
            _logStreamWriter.Flush();
            _logStreamWriter.Close();
        }
    }
}
