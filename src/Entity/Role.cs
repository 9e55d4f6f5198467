/*
 * Data holder for a role's id, title and description; Environment.AllRoles collects these.
 */
namespace Catcher.Entity
{
    public class Role
    {
        public int id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
    }
}
