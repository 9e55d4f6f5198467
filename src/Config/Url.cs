/*
 * Builds the service endpoint URLs once, when the type is first initialized, from base URLs read
 * from the application's appSettings, using a built-in default when a key is missing.
 */
using System.Configuration;

namespace Catcher.Config
{
    public static class Url
    {
        public static string bagBaseUrl = ConfigurationManager.AppSettings["bagBaseUrl"] ?? "http://203.0.113.10:8309";
        public static string accountBaseUrl = ConfigurationManager.AppSettings["accountBaseUrl"] ?? "http://auth.example";
        public static string macLogin = ConfigurationManager.AppSettings["macLoginUrl"] ?? "http://203.0.113.10:8307/login/mac";
        /// <summary>
        /// Static initializers run in textual order, so the base URLs must stay declared above
        /// these lines; assigning a new base URL later does not change the derived URLs.
        /// </summary>
        public static string getroles = accountBaseUrl + "/api/role/getroleslist";
        public static string getbags = bagBaseUrl + "/bag/allbags";
        public static string getbagdetail = bagBaseUrl + "/bag/getbag";
        public static string login = accountBaseUrl + "/api/users/getuserbypwd";
        public static string getfieldsorts = bagBaseUrl + "/sorts/getfields";
        public static string savefieldsorts = bagBaseUrl + "/sorts/save";
        public static string getConnStr = bagBaseUrl + "/conn/detail/";
    }
}
