/*
 * Describes one named contact with address, phone, web and coordinate fields; only Name is
 * required, and the coordinates are kept as text.
 */
using Microsoft.AspNet.Identity.EntityFramework;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Security.Claims;


namespace SyvaTra.Models
{
    public class Address
    {
        public int Id { get; set; }

        /// <summary>
        /// Read-only label formed as Name followed by City in brackets: Name "A" and City "B" give
        /// "A (B)", and a null City gives "A ()" because concatenation treats null as empty. Having
        /// no setter, it is not mapped to a column.
        /// </summary>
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
