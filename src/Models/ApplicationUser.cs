using Microsoft.AspNet.Identity.EntityFramework;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;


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

    public class Address
    {
        public int Id { get; set; }

        public string DisplayNameSelectbox {
            get {
                return Name + " (" + City + ")";
            }
        }
        [DataType(DataType.ImageUrl)]
        public string Logo { get; set; }

        public string City { get; set; }
        public string Country { get; set; }

        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        public string Faxnumber { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public string Mobilenumber { get; set; }

        [Required]
        public string Name { get; set; }

        public string Phonenumber { get; set; }

        public string Postalcode { get; set; }

        public string Street { get; set; }
        [DataType(DataType.Url)]
        public string Website { get; set; }
    }
}
