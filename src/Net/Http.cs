/*
 * Makes the app's HTTP calls and records each one for inspection. Every method creates a NetInvoke
 * and stores it in Config.Environment.LastNetwork before sending, so the latest call can be seen
 * even when it fails. The method then fills in the URL or parameters, the status, and the body or
 * the error message. getJSONString and getJSONObject send blocking GETs with query parameters,
 * post sends a JSON or form body with a bearer token, and all three log each outcome through
 * Log.netLog, using "500" for exceptions.
 */
using Catcher.Entity;
using Guodao;
using Guodao.IO;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace Catcher.Net
{
    public class Http
    {
        public static string getJSONString(string url, List<KeyValuePair<string, string>> Params = null)
        {
            NetInvoke netinvoke = new NetInvoke();
            Config.Environment.LastNetwork = netinvoke;
            netinvoke.method = "get";

            try
            {
                if (Params != null && Params.Count > 0)
                {
                    // Pairs are appended as given, as key=value joined by &, so username=u1 and
                    // bagname=b2 turn url into url?username=u1&bagname=b2.
                    url = url + "?" + Params.Map(kv => kv.Key + "=" + kv.Value).Join("&");
                }
                netinvoke.requestparams = url;
                HttpClient client = new HttpClient();
                // Five-second timeout; when it runs out an exception is thrown and the method
                // returns "".
                client.Timeout = new System.TimeSpan(0, 0, 5);
                // Waits synchronously for the response, and the body is returned whatever the
                // status code is.
                var response = client.GetAsync(new Uri(url)).Result;
                netinvoke.requeststatus = response.StatusCode;
                string result = response.Content.ReadAsStringAsync().Result;
                netinvoke.responseresult = result;
                Functional.Log.netLog(response.StatusCode.ToString(), url);
                return result;
            }
            catch (Exception ex)
            {
                Functional.Log.netLog("500", url, ex.Message);

                netinvoke.errormsg = ex.Message;
                // An empty string marks any failure, so callers cannot tell it apart from an empty
                // response body.
                return "";
            }



        }

        public static T getJSONObject<T>(string url, List<KeyValuePair<string, string>> Params = null) where T : class
        {
            NetInvoke netinvoke = new NetInvoke();
            Config.Environment.LastNetwork = netinvoke;
            netinvoke.method = "get";

            try
            {
                if (Params != null && Params.Count > 0)
                {
                    url = url + "?" + Params.Map(kv => kv.Key + "=" + kv.Value).Join("&");
                }
                netinvoke.requesturl = url;

                var client = new HttpClient();
                // Twenty-second timeout, longer than the five seconds getJSONString uses.
                client.Timeout = new TimeSpan(0, 0, 20);
                var response = client.GetAsync(new Uri(url)).Result;

                netinvoke.requeststatus = response.StatusCode;
                // Any status other than 200 returns null after logging, without reading the body.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    Functional.Log.netLog(response.StatusCode.ToString(), url);

                    return null;
                }
                string result = response.Content.ReadAsStringAsync().Result;
                netinvoke.responseresult = result;
                if (result.Trim().Length > 0)
                {
                    Functional.Log.netLog(response.StatusCode.ToString(), url, "YES");

                    // The as-cast yields null if the parsed object is not a T.
                    return Guodao.IO.Stream.ToObject(result, typeof(T)) as T;
                }
                Functional.Log.netLog(response.StatusCode.ToString(), url, "no content");

                return null;
            }
            catch (Exception ex)
            {
                // Unlike getJSONString and post, this method also shows exceptions in a message
                // box.
                MessageBox.Show(ex.Message);
                Functional.Log.netLog("500", url, ex.Message);

                netinvoke.errormsg = ex.Message;
                return null;
            }

        }

        public static string post(string url, bool AsJson, Dictionary<string, string> dict)
        {
            string result = "";
            NetInvoke netinvoke = new NetInvoke();
            Config.Environment.LastNetwork = netinvoke;
            try
            {
                var httpUrl = new Uri(url);

                netinvoke.requesturl = url;
                var req = WebRequest.Create(httpUrl) as HttpWebRequest;
                req.Method = "POST";
                
                // Needs a current user with a token; if CurrentUser is null the exception is
                // caught and the call returns "" like any other failure.
                req.Headers.Add("Authorization", "Bearer " + Config.Environment.CurrentUser.token);
                // 30000 milliseconds, so a 30-second timeout.
                req.Timeout = 30000;
                netinvoke.method = "post";

                if (AsJson)
                {
                    req.ContentType = "application/json";

                    using (StreamWriter writer = new StreamWriter(req.GetRequestStream()))
                    {
                        var s = dict.ToJson();
                        // The JSON body is recorded as the request parameters before it is sent.
                        netinvoke.requestparams = s;
                        writer.Write(s);
                        writer.Flush();
                        writer.Close();
                    }
                }
                else
                {
                    req.ContentType = "application/x-www-form-urlencoded";
                    var sb = new StringBuilder();
                    foreach (var kv in dict)
                    {
                        if (sb.Length > 0)
                            sb.Append("&");
                        // Values are URL-encoded but keys are not, so {"q":"a b"} sends q=a+b.
                        sb.Append(kv.Key + "=" + System.Web.HttpUtility.UrlEncode(kv.Value));

                    }
                    var bytes = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    // ContentLength is the UTF-8 byte count, which is larger than the character
                    // count for non-ASCII text.
                    req.ContentLength = bytes.Length;
                    using (System.IO.Stream outputStream = req.GetRequestStream())
                    {
                        outputStream.Write(bytes, 0, bytes.Length);
                        outputStream.Flush();
                        outputStream.Close();
                    }

                }
                // HttpWebRequest throws WebException for error status codes, so those go through
                // the catch block and return "".
                using (var resp = req.GetResponse() as HttpWebResponse)
                {
                    var reader = new StreamReader(resp.GetResponseStream());
                    result = reader.ReadToEnd();
                    netinvoke.responseresult = result;
                    netinvoke.requeststatus = resp.StatusCode;

                    Functional.Log.netLog(resp.StatusCode.ToString(), url);

                }
            }
            catch (Exception ex)
            {
                result = "";
                netinvoke.errormsg = ex.Message;
                Functional.Log.netLog("500", url, ex.Message);

            }
            return result;
        }
    }
}
