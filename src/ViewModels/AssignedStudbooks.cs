/*
 * One row pairing a studbook's id and name with an assigned flag.
 */
using System.Web;

namespace SyvaTra.ViewModels
{
    public class AssignedStudbooks
    {
        


        public bool Assigned { get; set; }
        public string Name { get; set; }
        public int StudbookId { get; set; }
    }
}
