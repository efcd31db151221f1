/*
 * Entity for a stallion listing: image paths, HTML descriptions, pedigree, photo credits and view
 * counters stored by Entity Framework. Read-only computed properties shorten the descriptions for
 * list views and build the page file name, and they have no setter, so they are not stored. Owner
 * and Station both point to Address rows through OwnerId and StationId, and Studbooks links the
 * horse to many studbooks.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;

namespace SyvaTra.Models
{
    public class Stallion
    {
        public Stallion()
        {
            this.ViewCount = 0;
            this.Impressions = 0;
            }
        /// <summary>
        /// This is the character limit for both trimmed descriptions in list views.
        /// </summary>
        const int ListViewLimit = 340;


        [DataType(DataType.ImageUrl)]
        public string AdImage { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:yyyy-MM-dd}", ApplyFormatInEditMode = true)]
        public DateTime AddedAt { get; set; }

        [DataType(DataType.ImageUrl)]
        public string Avatar { get; set; }

        public String Breeder { get; set; }

        public String Color { get; set; }

        public String Height { get; set; }

        public int Id { get; set; }

        public int Impressions { get; set; }

        [DataType(DataType.ImageUrl)]
        public string LargeImage { get; set; }

        [Display(Name = "Long Description")]
        [AllowHtml]
        [DataType(DataType.Html)]
        public string LongDescription { get; set; }

        [DataType(DataType.Html)]
        [AllowHtml]
        public String LongDescriptionTrimmed
        {
            get
            {
                if (LongDescription == null)
                {
                    return null;
                }

                // Removing everything between angle brackets leaves plain text before the cut, so
                // '<p>Bay</p>' becomes 'Bay'.
                string stripped = Regex.Replace(LongDescription, @"<[^>]*>", String.Empty);
                              

                // The text is cut to at most 340 characters with no ellipsis, so a 500-character
                // text returns its first 340.
                if (stripped.Length > ListViewLimit)
                {
                    return stripped.Substring(0, ListViewLimit);
                }
                else {
                    return stripped;
                }
            }
            
        

        }

        

        [DataType(DataType.ImageUrl)]
        public string MediumImage1 { get; set; }

        [DataType(DataType.ImageUrl)]
        public string MediumImage2 { get; set; }

        [DataType(DataType.ImageUrl)]
        public string MediumImage3 { get; set; }


        [Required]
        public String Name { get; set; }

        public string PageKey { get; set; }

        public string PaperLink { get; set; }

        [AllowHtml]
        [DataType(DataType.Html)]
        public string PedigreeTable { get; set; }

        [DataType(DataType.Html)]
        [AllowHtml]
        public string PhotoCopyright { get; set; }



        [DataType(DataType.Html)]
        [AllowHtml]
        [Display(Name = "Short Description")]
        public string ShortDescription { get; set; }

        [Display(Name = "Short Description")]
        [DataType(DataType.Html)]
        [AllowHtml]
        public string ShortDescriptionTrimmed
        {
            get
            {
                // Unlike LongDescriptionTrimmed, markup is kept and an ellipsis is appended, so a
                // 400-character value returns 343 characters. Values of 340 characters or fewer,
                // and null, come back unchanged.
                if (ShortDescription != null && ShortDescription.Length > ListViewLimit)
                {
                    return ShortDescription.Substring(0, ListViewLimit) + "...";
                }
                else return ShortDescription;
            }
        }



        public String Url
        {
            get{
                // PageKey 'abc' gives 'abc.html', and a null PageKey yields just '.html'.
                return PageKey + ".html";
            }
        }


        public int ViewCount { get; set; }

        public int YearOfBirth { get; set; }

        //FK 
        public int OwnerId { get; set; }

        public int StationId { get; set; }

        public virtual Address Owner { get; set; }

        public virtual ICollection<Studbook> Studbooks { get; set; }

        public virtual Address Station { get; set; }
    }
}
