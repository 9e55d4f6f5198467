// Stand-in for the Guodao library: a plain HTTP GET.
using System;
using System.Net.Http;

namespace Guodao.Net
{
    public static class RESTful
    {
        /// <summary>The response body; null when the request fails.</summary>
        public static string Get(string url)
        {
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) })
                {
                    var response = client.GetAsync(url).Result;
                    if (!response.IsSuccessStatusCode)
                        return null;
                    return response.Content.ReadAsStringAsync().Result;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
