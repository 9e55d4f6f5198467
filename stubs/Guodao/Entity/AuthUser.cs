// Stand-in for the Guodao library: the signed-in account as the account server answers it.
namespace Guodao.Entity
{
    public class AuthUser
    {
        public string email { get; set; }
    }
}
