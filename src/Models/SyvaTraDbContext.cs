using System.Web;
using System.Data.Entity;

namespace SyvaTra.Models
{
    public class SyvaTraDbContext:DbContext
    {
        public DbSet<Address> Addresses { get; set; }

        public DbSet<Stallion> Stallions {get; set;}

        public DbSet<Studbook> Studbooks { get; set; }
    }
}
