using System.Web;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;

namespace SyvaTra.Models
{
    public class SyvaTraDbContext:DbContext
    {
        public DbSet<Address> Addresses { get; set; }

        public DbSet<Stallion> Stallions {get; set;}

        public DbSet<Studbook> Studbooks { get; set; }

        // A stallion's owner and station are both addresses: deleting an address must not cascade to stallions along two paths.
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // This removes cascade delete from every one-to-many relationship, so deleting any row
            // that still has required dependents fails.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();
        }
    }
}
