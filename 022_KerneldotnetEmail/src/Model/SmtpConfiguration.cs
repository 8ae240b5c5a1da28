namespace Kernel.dotnet.Email.Model
{
    /// <summary>
    /// The SMTP server and account a message is sent through. TimeOutLimit is in milliseconds.
    /// </summary>
    public class SmtpConfiguration
    {
        public string Host { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Sender { get; set; }
        public int TimeOutLimit { get; set; }
    }
}
