/*
 * Tests model behaviour with xUnit. It checks listing-text trimming and URL building on Stallion,
 * the select-box label on Address, and the cookie identity built for ApplicationUser. It also
 * checks data-annotation validation of account view models through the IsValid helper.
 */
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNet.Identity;
using SyvaTra.Models;
using Xunit;

public class ModelTests
{
    [Fact]
    public void ListingTexts()
    {
        var stallion = new Stallion { PageKey = "Brewers", LongDescription = "<b>Bold</b> " + new string('x', 400), ShortDescription = new string('y', 341) };
        // The tags are stripped, leaving "Bold " (5 characters), and 335 x's follow, giving 340
        // characters with no ellipsis.
        Assert.Equal("Bold " + new string('x', 335), stallion.LongDescriptionTrimmed);
        // 341 characters exceed 340, so the text is cut to 340 and "..." is appended.
        Assert.Equal(new string('y', 340) + "...", stallion.ShortDescriptionTrimmed);
        Assert.Equal("Brewers.html", stallion.Url);

        var plain = new Stallion { ShortDescription = "kort" };
        // A missing long description stays null rather than becoming empty.
        Assert.Null(plain.LongDescriptionTrimmed);
        Assert.Equal("kort", plain.ShortDescriptionTrimmed);

        Assert.Equal("Voorbeeldstal (Herveld)", new Address { Name = "Voorbeeldstal", City = "Herveld" }.DisplayNameSelectbox);
    }

    [Fact]
    public async Task SignInIdentityNamesTheUser()
    {
        var user = new ApplicationUser { UserName = "petra" };
        var identity = await user.GenerateUserIdentityAsync(new UserManager<ApplicationUser>());
        Assert.Equal(DefaultAuthenticationTypes.ApplicationCookie, identity.AuthenticationType);
        Assert.Equal("petra", identity.Name);
        Assert.Equal(user.Id, identity.FindFirst(ClaimTypes.NameIdentifier).Value);
    }

    [Fact]
    public void AccountFormsRejectMalformedInput()
    {
        Assert.False(IsValid(new ForgotPasswordViewModel { Email = "geen-email" }));
        Assert.True(IsValid(new ForgotPasswordViewModel { Email = "info@voorbeeldstal.example" }));
        Assert.False(IsValid(new AddPhoneNumberViewModel()));
        Assert.False(IsValid(new VerifyPhoneNumberViewModel { Code = "123", PhoneNumber = "bel mij" }));
        Assert.True(IsValid(new VerifyPhoneNumberViewModel { Code = "123", PhoneNumber = "0123-456789" }));
    }

    static bool IsValid(object model)
    {
        // Passing true checks every property attribute, not only Required, and the null results
        // list means only the boolean is returned.
        return Validator.TryValidateObject(model, new ValidationContext(model), null, true);
    }
}
