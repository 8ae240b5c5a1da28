/*
 * Carries an integer result code and a password string; CheckPassword and ForgotPassword return
 * it.
 */
using LicenseWeb.Enums;

namespace LicenseWeb.Models
{
    public class AdminResponse
    {
        public int Result { get; set; }

        public string Password { get; set; }
    }
}
