/*
 * Data holder for a signed-in user's identity, names, role id, token and icon, plus success,
 * message and from; Environment.CurrentUser holds an instance.
 */
using System.Linq;

namespace Catcher.Entity
{
    public class GDUser
    {
        public string userId { get; set; }
        public string shortName { get; set; }
        public string nickname { get; set; }
        public string oid { get; set; }
        public int role { get; set; }
        public string token { get; set; }
        public string icon { get; set; }
        /* 下面不是真正属性值 */
        public bool success { get; set; }
        public string message { get; set; }
        public string from { get; set; }
    }
}
