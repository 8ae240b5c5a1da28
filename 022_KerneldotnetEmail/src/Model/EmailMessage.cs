using System.Collections.Generic;

namespace Kernel.dotnet.Email.Model
{
    /// <summary>
    /// One e-mail to send: sender, recipients, subject, plain-text body and files to attach.
    /// </summary>
    public class EmailMessage
    {
        public string Sender { get; set; }
        public IEnumerable<string> ToAddresses { get; set; }
        public IEnumerable<string> CcAddresses { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
        public IEnumerable<string> AttachmentsPaths { get; set; }
    }
}
