/*
 * Contract for sending an EmailMessage and for exposing an in-memory stream that holds the
 * sender's log.
 */
using System.IO;
using Kernel.dotnet.Email.Model;
using Kernel.dotnet.Email.ViewModel.Helper;

namespace Kernel.dotnet.Email.Interface
{
    public interface ISendEmail
    {
        void SendEmail(EmailMessage emailMsg);
        MemoryStream LogMemoryStream { get; set; }
    }
}
