/*
 * A shared database is built and checked here: DatabaseFixture runs once for the class through
 * IClassFixture, and every test then opens its own SyvaTraDbContext against that same database.
 * The fixture stops the migrations at UpdateModel, inserts rows by raw SQL, and lets the
 * initializer finish the rest. The tests then check the seeded data, store and remove a stallion
 * through Repository<T>, and check validation. Any test that changes rows undoes its change or
 * never saves it, so the tests do not depend on the order they run in.
 */
using System;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Validation;
using System.Linq;
using SyvaTra.Models;
using SyvaTra.Models.Repositories;
using Xunit;

// Drops the test database, migrates it to before Updates and links a studbook to a stallion there, then brings it up
// through the initializer in App.config (the other migrations, then seed, which updates these rows: their Ids are 1).
public class DatabaseFixture
{
    public DatabaseFixture()
    {
        using (var context = new SyvaTraDbContext())
        {
            context.Database.Delete();
            // Update stops at UpdateModel, so the later migrations run only inside Initialize at
            // the end of this constructor.
            new DbMigrator(new DbMigrationsConfiguration<SyvaTraDbContext>
            {
                MigrationsAssembly = typeof(SyvaTraDbContext).Assembly,
                MigrationsNamespace = "SyvaTra.Migrations",
                ContextKey = "SyvaTra.Models.SyvaTraDbContext"
            }).Update("201503221500000_UpdateModel");
            var command = context.Database.Connection.CreateCommand();
            // The database has just been recreated, so each identity starts at 1. The one address
            // is therefore both owner and station of the stallion, and Stallion_Id 1 links the
            // studbook to that stallion.
            command.CommandText = @"INSERT INTO dbo.""Addresses"" (""Name"") VALUES ('Eigenaar');
                INSERT INTO dbo.""Stallions"" (""Name"", ""OwnerId"", ""StationId"") VALUES ('Hengst', 1, 1);
                INSERT INTO dbo.""Studbooks"" (""Name"", ""Stallion_Id"") VALUES ('Stamboek', 1);";
            context.Database.Connection.Open();
            command.ExecuteNonQuery();
            context.Database.Connection.Close();
            // Passing true runs the initializer even if it already ran in this process.
            context.Database.Initialize(true);
        }
    }
}

public class DatabaseTests : IClassFixture<DatabaseFixture>
{
    [Fact]
    public void MigrationsAndSeedBringUpTheDatabaseOnce()
    {
        using (var context = new SyvaTraDbContext())
        {
            // Forcing a second run checks that seeding adds nothing new; otherwise the lists and
            // the count of 1 below would grow.
            context.Database.Initialize(true);
            Assert.Equal(new[] { "Petra Voorbeeld", "Voorbeeldstal" }, context.Addresses.OrderBy(a => a.Id).Select(a => a.Name));
            Assert.Equal(new[] { "nmprs", "amha" }, context.Studbooks.OrderBy(b => b.Id).Select(b => b.PageKey));
            var stallion = context.Stallions.Find(1);
            Assert.Equal("Brewers Feature Challenger", stallion.Name);
            Assert.Equal("Petra Voorbeeld", stallion.Owner.Name);
            // The fixture set StationId to 1, so a station named by address 2 shows that the seed
            // updated that row.
            Assert.Equal("Voorbeeldstal", stallion.Station.Name);
            Assert.Equal(new[] { "51.90025", "5.7451" }, new[] { stallion.Station.Latitude, stallion.Station.Longitude });
            Assert.Equal("nmprs", stallion.Studbooks.Single().PageKey);
            Assert.Equal(1, context.Stallions.Count(s => s.Name == "SSF Velvetbucks Phaethon"));
        }
    }

    [Fact]
    public void RepositoryStoresStallionsWithTheirRelations()
    {
        var context = new SyvaTraDbContext();
        // OwnerId 2 and StationId 1 are the reverse of the seeded stallion, so the owner and
        // station names asserted below are swapped too.
        var stallion = new Stallion { Name = "Testhengst", PageKey = "testhengst", OwnerId = 2, StationId = 1, AddedAt = new DateTime(2015, 4, 1) };
        // The studbooks come from the same context that the following repository saves with.
        stallion.Studbooks = new Repository<Studbook>(context).GetAll();
        using (var repository = new Repository<Stallion>(context))
        {
            repository.Add(stallion);
            repository.SaveChanges();
        }
        // A new context makes these reads come from the database, not from entities the first
        // context already holds.
        using (var repository = new Repository<Stallion>(new SyvaTraDbContext()))
        {
            Assert.Contains(repository.GetAll(), s => s.Id == stallion.Id && s.Name == "Testhengst");
            var stored = repository.Get(stallion.Id);
            Assert.Equal("Voorbeeldstal", stored.Owner.Name);
            Assert.Equal("Petra Voorbeeld", stored.Station.Name);
            Assert.Equal(new[] { "amha", "nmprs" }, stored.Studbooks.Select(b => b.PageKey).OrderBy(k => k));
            stored.Color = "Vos";
            repository.Update(stored);
            repository.SaveChanges();
        }
        using (var addresses = new Repository<Address>(new SyvaTraDbContext()))
        {
            addresses.Delete(1);
            // Address 1 is still referenced by the stallions, so SaveChanges fails. This
            // repository's context is disposed without saving anything else.
            Assert.Throws<DbUpdateException>(() => addresses.SaveChanges());
        }
        using (var repository = new Repository<Stallion>(new SyvaTraDbContext()))
        {
            Assert.Equal("Vos", repository.Get(stallion.Id).Color);
            // The test stallion is deleted again, so the shared database is left as the fixture
            // made it.
            repository.Delete(stallion.Id);
            repository.SaveChanges();
        }
        using (var repository = new Repository<Stallion>(new SyvaTraDbContext()))
        {
            Assert.Null(repository.Get(stallion.Id));
        }
    }

    [Fact]
    public void SavingAStallionWithoutNameFailsValidation()
    {
        using (var repository = new Repository<Stallion>(new SyvaTraDbContext()))
        {
            // Name is the only required value left out, so exactly one validation error is
            // expected, and nothing is stored.
            repository.Add(new Stallion { PageKey = "naamloos", OwnerId = 1, StationId = 2, AddedAt = DateTime.Today });
            var error = Assert.Throws<DbEntityValidationException>(() => repository.SaveChanges());
            Assert.Equal("Name", error.EntityValidationErrors.Single().ValidationErrors.Single().PropertyName);
        }
    }
}
