// Stand-in for ASP.NET Identity (Microsoft.AspNet.Identity.Core and Microsoft.AspNet.Identity.EntityFramework),
// a sign-in service whose packages are not served here: only the members that SyvaTra uses.
using System;
using System.Security.Claims;
using System.Threading.Tasks;

namespace Microsoft.AspNet.Identity.EntityFramework
{
    public class IdentityUser
    {
        public IdentityUser()
        {
            Id = Guid.NewGuid().ToString();
        }

        public string Id { get; set; }

        public string UserName { get; set; }
    }
}

namespace Microsoft.AspNet.Identity
{
    using Microsoft.AspNet.Identity.EntityFramework;

    public static class DefaultAuthenticationTypes
    {
        public const string ApplicationCookie = "ApplicationCookie";
    }

    // Only named as a type by IndexViewModel and ManageLoginsViewModel.
    public sealed class UserLoginInfo
    {
    }

    public class UserManager<TUser> where TUser : IdentityUser
    {
        public virtual Task<ClaimsIdentity> CreateIdentityAsync(TUser user, string authenticationType)
        {
            var identity = new ClaimsIdentity(authenticationType, ClaimTypes.Name, ClaimTypes.Role);
            identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, user.Id));
            identity.AddClaim(new Claim(ClaimTypes.Name, user.UserName));
            return Task.FromResult(identity);
        }
    }
}
