/*
 * Data holder for a user account's id, name, password, role id and name, rights value, memo and
 * email, with no behavior.
 */
namespace Catcher.Entity
{
    public class User
    {
        public string userId { get; set; }
        public string username { get; set; }
        public string password { get; set; }
        public int role { get; set; }
        public string rolename { get; set; }
        public int rights { get; set; }
        public string memo { get; set; }
        public string email { get; set; }
    }
}
