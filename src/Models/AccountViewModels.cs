/*
 * Plain data carriers for account screens: external login lists, sending and verifying two-factor
 * codes, password recovery, phone number setup, and managing linked logins. Data-annotation
 * attributes drive MVC model validation and the label text shown for each field. The classes hold
 * no logic and share no state.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Microsoft.AspNet.Identity;

namespace SyvaTra.Models
{
    public class ExternalLoginListViewModel
    {
        public string ReturnUrl { get; set; }
    }

    public class SendCodeViewModel
    {
        public string SelectedProvider { get; set; }
        public ICollection<System.Web.Mvc.SelectListItem> Providers { get; set; }
        public string ReturnUrl { get; set; }
        public bool RememberMe { get; set; }
    }

    public class VerifyCodeViewModel
    {
        /// <summary>
        /// Provider and Code must both be present for validation to pass, while ReturnUrl and the
        /// two remember flags are optional.
        /// </summary>
        [Required]
        public string Provider { get; set; }

        [Required]
        [Display(Name = "Code")]
        public string Code { get; set; }
        public string ReturnUrl { get; set; }

        [Display(Name = "Remember this browser?")]
        public bool RememberBrowser { get; set; }

        public bool RememberMe { get; set; }
    }

    /// <summary>
    /// Unlike ForgotPasswordViewModel, Email here is only required and is not checked for address
    /// format.
    /// </summary>
    public class ForgotViewModel
    {
        [Display(Name = "Email")]
        [Required]
        public string Email { get; set; }
    }

    public class ForgotPasswordViewModel
    {
        [Required]
        [EmailAddress]
        [Display(Name = "Email")]
        public string Email { get; set; }
    }

    public class IndexViewModel
    {
        public bool HasPassword { get; set; }
        /// <summary>
        /// Each UserLoginInfo pairs a login provider name with the key that provider issued.
        /// </summary>
        public IList<UserLoginInfo> Logins { get; set; }
        public string PhoneNumber { get; set; }
        public bool TwoFactor { get; set; }
        public bool BrowserRemembered { get; set; }
    }

    public class ManageLoginsViewModel
    {
        public IList<UserLoginInfo> CurrentLogins { get; set; }
        /// <summary>
        /// OtherLogins holds OWIN authentication descriptions, a different type from the
        /// UserLoginInfo entries in CurrentLogins.
        /// </summary>
        public IList<Microsoft.Owin.Security.AuthenticationDescription> OtherLogins { get; set; }
    }

    public class FactorViewModel
    {
        public string Purpose { get; set; }
    }

    public class AddPhoneNumberViewModel
    {
        /// <summary>
        /// Phone checks only the format and lets an empty value through, so Required is what
        /// rejects missing input.
        /// </summary>
        [Required]
        [Phone]
        [Display(Name = "Phone Number")]
        public string Number { get; set; }
    }

    public class VerifyPhoneNumberViewModel
    {
        [Required]
        [Display(Name = "Code")]
        public string Code { get; set; }

        [Required]
        [Phone]
        [Display(Name = "Phone Number")]
        public string PhoneNumber { get; set; }
    }

    public class ConfigureTwoFactorViewModel
    {
        public string SelectedProvider { get; set; }
        public ICollection<SelectListItem> Providers { get; set; }
    }
}
