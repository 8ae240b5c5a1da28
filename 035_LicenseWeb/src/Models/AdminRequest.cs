/*
 * Groups a username, a password and a token as plain settable strings.
 */
namespace LicenseWeb.Models
{
    public class AdminRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Token { get; set; }
    }
}
