/*
 * Sends mail with MailKitHelper to a loopback SMTP server and reads the message back from the
 * server's Maildir, finding it by a unique subject. It checks the headers, body and attachment
 * name, and the protocol log the helper keeps in LogMemoryStream. Two failure cases check that a
 * closed port and an empty sender both throw and still leave a log.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Kernel.dotnet.Email.Model;
using Kernel.dotnet.Email.ViewModel.Helper;
using Xunit;

namespace Tests.Servers
{
    /// <summary>
    /// Sending a report by mail (022_KerneldotnetEmail) through the SMTP server on loopback that
    /// .ci/hosts/smtp.sh starts; it stores what it receives in a Maildir.
    /// </summary>
    public class MailTests
    {
        /// <summary>
        /// Messages from earlier runs stay in this folder, so the test finds its own by subject.
        /// </summary>
        private const string Maildir = "/tmp/smtp-maildir/new";

        private static SmtpConfiguration Smtp(int port = 2525)
        {
            return new SmtpConfiguration { Host = "127.0.0.1", Port = port, Sender = "office@glass.test", TimeOutLimit = 3000 };
        }

        [Fact]
        public void ReportIsSentWithItsAttachmentAndStoredByTheServer()
        {
            string subject = "Report " + Guid.NewGuid().ToString("N");
            // The attachment name comes from the unique subject, so finding it in the stored mail
            // ties it to this run.
            string attachment = Path.Combine(Path.GetTempPath(), subject.Replace(' ', '_') + ".pdf");
            File.WriteAllText(attachment, "%PDF-1.4 report");
            var helper = new MailKitHelper(Smtp());

            helper.SendEmail(new EmailMessage
            {
                Sender = "office@glass.test", Title = subject, Body = "Please find the report attached.",
                ToAddresses = new List<string> { "customer@glass.test" }, CcAddresses = new List<string> { "sales@glass.test" },
                AttachmentsPaths = new List<string> { attachment }
            });
            // The attachment is only needed during SendEmail and is removed once it returns.
            File.Delete(attachment);

            // Single fails if no stored message, or more than one, has this subject.
            string stored = Directory.GetFiles(Maildir).Select(File.ReadAllText).Single(m => m.Contains(subject));
            Assert.Contains("From: office@glass.test", stored);
            Assert.Contains("To: customer@glass.test", stored);
            Assert.Contains("Cc: sales@glass.test", stored);
            Assert.Contains("Please find the report attached.", stored);
            Assert.Contains(Path.GetFileName(attachment), stored);
            string log = Encoding.UTF8.GetString(helper.LogMemoryStream.ToArray());
            // 250 is the SMTP success reply, so the log holds the server's answers as well as the
            // commands.
            Assert.Contains("250", log);
        }

        [Fact]
        public void ServerDownFailsTheSendAndLogsIt()
        {
            var helper = new MailKitHelper(Smtp(1));

            // Nothing listens on port 1, so the connection fails, yet the log must not be empty.
            Assert.ThrowsAny<Exception>(() => helper.SendEmail(new EmailMessage { Sender = "office@glass.test", Title = "x", Body = "x" }));

            Assert.NotEqual(0, helper.LogMemoryStream.Length);
        }

        [Fact]
        public void EmptySenderFailsAfterConnectingAndTheLogKeepsTheTranscript()
        {
            var helper = new MailKitHelper(Smtp());

            Assert.ThrowsAny<Exception>(() => helper.SendEmail(new EmailMessage { Sender = "", Title = "x", Body = "x" }));

            string log = Encoding.UTF8.GetString(helper.LogMemoryStream.ToArray());
            // EHLO in the log shows the session got past connecting before the empty sender made
            // it fail.
            Assert.Contains("EHLO", log);
        }
    }
}
