/*
 * Signs the user in to the remote service. Login sends a username, password and the product name
 * as query parameters. MacLogin identifies the machine by its network-card MAC addresses. Only
 * MacLogin stores its result in Config.Environment.CurrentUser, and only when the response reports
 * success.
 */
using Guodao;
using Guodao.Entity;
using Guodao.Login;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Catcher.Functional
{
    public class User
    {
        public static void  Login()
        {

            List<KeyValuePair<string,string>> parms=new List<KeyValuePair<string, string>>();
            parms.Add(new KeyValuePair<string, string>("username","demo_user"));
            parms.Add(new KeyValuePair<string, string>("password","<password>"));
            parms.Add(new KeyValuePair<string, string>("product", Config.Environment.ProductName));
            AuthUser user= Net.Http.getJSONObject<AuthUser>(Config.Url.login,parms);
            if (user!=null && user.email.IsNotEmpty() )
            {
               

            }
        }

        public static void autoLogin()
        {
            AutoLogin login = new AutoLogin();
        }
        public static void MacLogin()
        {
            var ms = Guodao.Hardware.NetCard.GetMacAndIP();
            // The addresses of all cards are joined with semicolons into one mac parameter.
            var mac = string.Join(";", ms.Map(m => m.mac));
            var user = LoginByMac(mac);
            if (user!=null && user.success)
            {
                Config.Environment.CurrentUser = user;
            }
        }

        public static Entity.GDUser LoginByMac(string mac)
        {
            try
            {
                var clientId = Config.Environment.ProductClientId;
                if (Config.Environment.CurrentBag != null)
                {
                    // A loaded bag's client id overrides the product's, so the same machine can
                    // sign in under a different client once a bag is current.
                    clientId = Config.Environment.CurrentBag.clientId;
                }

                var body = Guodao.Net.RESTful.Get(string.Format(Config.Url.macLogin + "?clientId={0}&mac={1}", clientId, mac));
                var user = Newtonsoft.Json.JsonConvert.DeserializeObject<Entity.GDUser>(body);

                return user;

            }
            catch (Exception ex)
            {
                // Any failure, including a body that is not valid JSON, shows a message box with
                // the MAC list, and the method then returns null.
                System.Windows.Forms.MessageBox.Show("登录失败("+ mac+"): "+ ex.Message);
            }
            return null;

        }
    }
}
