namespace SyvaTra.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    // Reconstructed: the tables that automatic migrations made before AddStallions, which drops this Stallions.
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class InitialCreate : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InitialCreate));

        string IMigrationMetadata.Id
        {
            get { return "201503211200000_InitialCreate"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            CreateTable(
                "dbo.Addresses",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        City = c.String(),
                        Country = c.String(),
                        Email = c.String(),
                        Faxnumber = c.String(),
                        Latitude = c.String(),
                        Longitude = c.String(),
                        Mobilenumber = c.String(),
                        Name = c.String(),
                        Phonenumber = c.String(),
                        Postalcode = c.String(),
                        Street = c.String(),
                        Website = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.Stallions",
                c => new
                    {
                        StallionID = c.Int(nullable: false, identity: true),
                    })
                .PrimaryKey(t => t.StallionID);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Stallions");
            DropTable("dbo.Addresses");
        }
    }
}
