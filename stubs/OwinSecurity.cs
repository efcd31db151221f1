// Stand-in for Microsoft.Owin.Security, which is not served here: the one type SyvaTra's view models name.
namespace Microsoft.Owin.Security
{
    public class AuthenticationDescription
    {
    }
}
