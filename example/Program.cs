// SyvaTra's example: plays the site's part, listing the stallions as its list does, or adding one.
using System;
using System.Data.Entity.Validation;
using System.Linq;
using SyvaTra.Models;
using SyvaTra.Models.Repositories;

public static class Program
{
    public static int Main(string[] args)
    {
        // The repository and its context are disposed when Main leaves by any path, including the
        // early returns for usage and validation errors.
        using (var stallions = new Repository<Stallion>(new SyvaTraDbContext()))
        {
            if (args.Length == 0)
            {
                foreach (var stallion in stallions.GetAll())
                {
                    Console.WriteLine("{0}. {1} ({2})", stallion.Id, stallion.Name, stallion.Url);
                    Console.WriteLine("   Owner: " + stallion.Owner.DisplayNameSelectbox);
                    Console.WriteLine("   Station: " + stallion.Station.DisplayNameSelectbox);
                    Console.WriteLine("   Studbooks: " + string.Join(", ", stallion.Studbooks.Select(b => b.Name)));
                    // Falls back to the long description only when the short one is null, so an
                    // empty short description is still printed.
                    Console.WriteLine("   " + (stallion.ShortDescriptionTrimmed ?? stallion.LongDescriptionTrimmed));
                }
                return 0;
            }
            // Any other argument count, or a first argument other than "add", ends with exit code
            // 2 before anything is added.
            if (args.Length != 4 || args[0] != "add")
            {
                Console.Error.WriteLine("usage: Example.exe [add <name> <pageKey> <long description>]");
                return 2;
            }
            // Every added stallion gets owner id 1 and station id 2 whatever the arguments, and
            // AddedAt takes today's local date with the time zeroed.
            var added = new Stallion { Name = args[1], PageKey = args[2], LongDescription = args[3], OwnerId = 1, StationId = 2, AddedAt = DateTime.Today };
            stallions.Add(added);
            try
            {
                stallions.SaveChanges();
            }
            catch (DbEntityValidationException e)
            {
                // Validation errors of all entities are flattened into one stderr line per failed
                // property before exit code 1; other exceptions from saving are not caught here.
                foreach (var error in e.EntityValidationErrors.SelectMany(r => r.ValidationErrors))
                {
                    Console.Error.WriteLine(error.PropertyName + ": " + error.ErrorMessage);
                }
                return 1;
            }
            // Url is printed only after the save succeeds.
            Console.WriteLine(added.Url);
            return 0;
        }
    }
}
