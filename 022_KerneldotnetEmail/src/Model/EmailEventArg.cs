/*
 * Event data that carries a single EmailMessage to handlers of email events.
 */
using System;

namespace Kernel.dotnet.Email.Model
{
    public class EmailEventArg : EventArgs
    {
        public EmailMessage EmailMsg { get; set; }
    }
}
