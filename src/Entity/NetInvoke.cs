/*
 * Data holder for one network request: HTTP method, status code, URL, parameters, response body
 * and error message; Environment.LastNetwork holds the latest one.
 */
using Catcher.Functional;
using System.Net;

namespace Catcher.Entity
{
    /// <summary>
    /// 网络请求实体类
    /// </summary>
    public class NetInvoke
    {
        public string method { get; set; }
        public HttpStatusCode requeststatus { get;set; }
        public string requesturl { get; set; }
        public string requestparams { get; set; }
        public string responseresult { get; set; }
        public string errormsg { get; set; }
    }
}
