/*
 * Sends license and account requests to a web service and turns its replies into model objects.
 * Each public method normalizes its inputs, builds a URL from BaseUrl and passes it to
 * SendWebServiceRequest. That method runs Create and GetResponseFromWebRequest on a worker thread
 * and waits for it to finish. Every call reads the static configuration fields, so they must be
 * set before the first call. The helpers do not throw: on failure they return null and store the
 * exception in LastError.
 */
using System;
using System.Net;
using System.Text;
using System.IO;
using LicenseTools;
using System.Threading;

using LicenseWeb.Models;

namespace LicenseWeb
{
    public class WebManager
    {
        /// <summary>
        /// BaseUrl is joined to each path by plain concatenation, so it needs its own trailing
        /// slash.
        /// </summary>
        public static string BaseUrl;
        public static bool UseDevelopmentDatabase;
        public static bool UseTimeOutProperty;
        public static string ProxyAddress;
        public static string ProxyUsername;
        public static string ProxyPassword;

        /// <summary>
        /// This value is in milliseconds and becomes the request Timeout when UseTimeOutProperty is
        /// set.
        /// </summary>
        private static int _timeOut = 5000;

        /// <summary>
        /// A single static slot shared by all calls and threads. It keeps the most recent failure
        /// and is not cleared on success, so it can still hold an error from an earlier call.
        /// </summary>
        public static Exception LastError { get; private set; }

        private static WebRequest Create<T>(string url, T request, string verbForRequest) where T : class
        {
            WebRequest ret = null;
            try
            {
                ret = WebRequest.Create(url);
                ret.ContentType = "application/xml";
                ret.Method = verbForRequest;
                ret.ContentLength = 0;

                // For WebRequest, -1 means Timeout.Infinite, so without UseTimeOutProperty the
                // request itself never times out.
                ret.Timeout = UseTimeOutProperty ? _timeOut : -1;

                if (!string.IsNullOrEmpty(ProxyAddress))
                {
                    var proxy = new WebProxy(ProxyAddress);
                    // Credentials are attached only when both the username and the password are
                    // non-empty; otherwise the proxy is used without them.
                    if (!string.IsNullOrEmpty(ProxyUsername) && !string.IsNullOrEmpty(ProxyPassword))
                    {
                        proxy.Credentials = new NetworkCredential(ProxyUsername, ProxyPassword);
                    }
                    ret.Proxy = proxy;
                }
                if (request != null)
                {
                    var dataString = XMLTools.SerializeResult(request);
                    // The length must be set before GetRequestStream opens the body. It is counted
                    // as UTF-8 because StreamWriter's default encoding is UTF-8 without a byte
                    // order mark, so the header and the body agree.
                    ret.ContentLength = Encoding.UTF8.GetByteCount(dataString);

                    using (var dataStream = ret.GetRequestStream())
                    {
                        using (var writer = new StreamWriter(dataStream))
                        {
                            writer.Write(dataString);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
                return null;
            }
            return ret;
        }

        private static T GetResponseFromWebRequest<T>(WebRequest webService) where T : class
        {
            var ret = default(T);
            try
            {
                // GetResponse throws WebException for error status codes, so a server error also
                // ends here, returning null with LastError set.
                using (var response = webService.GetResponse())
                {
                    using (var stream = response.GetResponseStream())
                    {
                        ret = XMLTools.DeserializeStream<T>(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
                return default(T);
            }

            return ret;
        }

        private static T SendWebServiceRequest<T, U>(string url, U request, string verbForRequest) where T : class where U : class
        {
            var ret = default(T);
            try
            {
                // The lambda assigns the captured ret, and the calling thread reads it after Join
                // returns.
                Thread th = new Thread(new ThreadStart(() =>
                {
                    var serviceRequest = WebManager.Create(url, request, verbForRequest);
                    if (serviceRequest != null)
                        ret = GetResponseFromWebRequest<T>(serviceRequest);
                }));


                th.Start();
                // Join(5000) waits at most five seconds. If the worker is still running, the
                // method returns ret as it stands, still null unless already assigned, while the
                // worker keeps going in the background.
                if (UseTimeOutProperty)
                    th.Join(5000);
                else
                    th.Join();
            }
            catch (Exception ex)
            {
                // Only errors from creating, starting or joining the thread reach this catch;
                // failures inside the worker are recorded by the helpers.
                LastError = ex;
                return default(T);
            }

            return ret;
        }

        public static WSResponse ActivateLicense(string serialKey, string firstname, string lastname, string email, string macAddresses, int productReference, string username, string exeVersion, string databaseVersion, int p1, int p2, string exePlatform)
        {
            // A null argument throws NullReferenceException here, before any request, because
            // these calls sit outside the helpers' try blocks. The serial key, computer ids and
            // last name are uppercased and the email is lowercased, while the first name is sent
            // as given.
            serialKey = serialKey.ToUpper();
            lastname = lastname.ToUpper();
            email = email.ToLower();
            macAddresses = macAddresses.ToUpper();

            var url = BaseUrl + "licenses/activate/" + serialKey;

            var request = new WSRequest()
            {
                Firstname = firstname,
                Lastname = lastname,
                Email = email,
                ProductReference = productReference.ToString(),
                ComputerIds = macAddresses,
                Account = username,
                DevelopmentDatabase = UseDevelopmentDatabase,
                ExeVersion = exeVersion,
                DatabaseVersion = databaseVersion,
                PatchNumber1 = p1,
                PatchNumber2 = p2,
                ExePlateform = exePlatform
                
               
            };

            return SendWebServiceRequest<WSResponse, WSRequest>(url, request, "PUT");
        }

        public static WSResponse UseLicense(string serialKey, string macAddresses, int productReference, string username, string exeVersion, string databaseVersion, int p1, int p2, string exePlatform)
        {
            serialKey = serialKey.ToUpper();
            macAddresses = macAddresses.ToUpper();

            var url = BaseUrl + "licenses/use/" + serialKey;

            var request = new WSRequest()
            {
                ProductReference = productReference.ToString(),
                Account = username,
                ComputerIds = macAddresses,
                DevelopmentDatabase = UseDevelopmentDatabase,
                ExeVersion = exeVersion,
                DatabaseVersion = databaseVersion,
                PatchNumber1 = p1,
                PatchNumber2 = p2,
                ExePlateform = exePlatform
            };

            return SendWebServiceRequest<WSResponse, WSRequest>(url, request, "PUT");
        }

        public static WSResponse UnlinkLicense(string serialKey, string email)
        {
            serialKey = serialKey.ToUpper();
            email = email.ToLower();

            var url = BaseUrl + "licenses/unlink/" + serialKey;

            var request = new WSRequest()
            {
                DevelopmentDatabase = UseDevelopmentDatabase,
                Email = email
            };

            return SendWebServiceRequest<WSResponse, WSRequest>(url, request, "PUT");
        }

        public static WSResponse UseTrialMode(string macAddresses, int productReference)
        {
            macAddresses = macAddresses.ToUpper();

            // The serial segment of this URL is a fixed literal, so the caller supplies no key for
            // trial mode.
            var url = BaseUrl + "licenses/usetrialmode/XXXXX-XXXXX-XXXXX-XXXXX-XXXXX";

            var request = new WSRequest()
            {
                ProductReference = productReference.ToString(),
                ComputerIds = macAddresses,
                DevelopmentDatabase = UseDevelopmentDatabase
            };

            return SendWebServiceRequest<WSResponse, WSRequest>(url, request, "PUT");
        }

        public static AdminResponse CheckPassword(string account, string password)
        {
            account = account.ToLower();

            // The account and password are inserted into the path as given, and the null request
            // means no body is sent.
            var url = BaseUrl + string.Format("admins/checkPassword/{0}/{1}", account, password);
            return SendWebServiceRequest<AdminResponse, AdminRequest>(url, null, "GET");
        }

        public static AdminResponse ForgotPassword(string account)
        {
            account = account.ToLower();

            var url = BaseUrl + "admins/requestChangePassword/" + account;
            // The second type argument only satisfies Create's class constraint; with a null
            // request it has no effect on what is sent.
            return SendWebServiceRequest<AdminResponse, WSRequest>(url, null, "GET");
        }

        public static ProductResponse GetProductName(int productId)
        {
            var url = BaseUrl + "products/getproductname/" + productId.ToString();
            return SendWebServiceRequest<ProductResponse, WSRequest>(url, null, "GET");
        }
    }
}
