/*
 * Entity for a studbook's contact details, description, page key and logo. Stallions is the other
 * side of the many-to-many link from Stallion.Studbooks.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace SyvaTra.Models
{
    public class Studbook
    {
        public int Id { get; set; }

        public string City { get; set; }

        /// <summary>
        /// AllowHtml lets model binding accept markup in Description without request validation
        /// rejecting it.
        /// </summary>
        [AllowHtml]
        [DataType(DataType.MultilineText)]
        public string Description { get; set; }

        [DataType(DataType.EmailAddress)]
        public string Email { get; set; }

        public string Faxnumber { get; set; }

        public string Name { get; set; }

     
        public string Phonenumber { get; set; }

       
        public string Postalcode { get; set; }


        public string Street { get; set; }
        [DataType(DataType.Url)]
        public string Website { get; set; }

        public string PageKey { get; set; }

        [DataType(DataType.ImageUrl)]
        public string Logo { get; set; }
        
        public virtual ICollection<Stallion> Stallions { get; set; }


    }
}
