/*
 * Points WebManager's static BaseUrl at a local refusing server and checks the result code of each
 * kind of request, then points it at a loopback port where nothing listens.
 */
using LicenseServer;
using LicenseWeb;
using LicenseWeb.Enums;
using Xunit;

namespace Tests.License
{
    public class WebManagerTests
    {
        [Fact]
        public void EveryLicenceRequestIsRefusedByTheServer()
        {
            using (var server = new RefusingLicenseServer())
            {
                WebManager.BaseUrl = server.BaseUrl;
                WebManager.UseTimeOutProperty = true;
                var activate = WebManager.ActivateLicense("abcde-fghij-klmno-pqrst-uvwxy", "Ann", "Lee", "Ann@Example.org", "00:11:22:33:44:55", 1, "ann", "1.0", "1", 0, 0, "x86");
                var use = WebManager.UseLicense("ABCDE-FGHIJ-KLMNO-PQRST-UVWXY", "00:11:22:33:44:55", 1, "ann", "1.0", "1", 0, 0, "x86");
                var unlink = WebManager.UnlinkLicense("ABC", "ann@example.org");
                var trial = WebManager.UseTrialMode("00:11:22:33:44:55", 1);

                // Each call made one request, four in all. Activate and use get LicenseNotFound,
                // unlink gets InvalidSerialKey, and trial gets ActivationFailed.
                Assert.Equal((uint)eResult.LicenseNotFound, activate.Result);
                Assert.Equal((uint)eResult.LicenseNotFound, use.Result);
                Assert.Equal((uint)eResult.InvalidSerialKey, unlink.Result);
                Assert.Equal((uint)eResult.ActivationFailed, trial.Result);
                Assert.Empty(activate.ModulesActivated);
                Assert.Equal(4, server.RequestCount);
            }
        }

        [Fact]
        public void AnUnreachableServerGivesNoResponseAndKeepsTheError()
        {
            // With the connection failing, the call returns null instead of throwing and leaves
            // the error in LastError.
            WebManager.BaseUrl = "http://127.0.0.1:1/";
            WebManager.UseTimeOutProperty = true;
            Assert.Null(WebManager.UseTrialMode("00:11:22:33:44:55", 1));
            Assert.NotNull(WebManager.LastError);
        }
    }
}
