// Stand-in for the Guodao library's sign-in client: a sign-in service is not rebuilt, the class only constructs.
namespace Guodao.Login
{
    public class AutoLogin
    {
    }
}
