namespace SyvaTra.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class stallionsimpressions : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(stallionsimpressions));

        string IMigrationMetadata.Id
        {
            get { return "201504101836426_stallions-impressions"; }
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
            AddColumn("dbo.Stallions", "Impressions", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "PedigreeTable", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Stallions", "PedigreeTable");
            DropColumn("dbo.Stallions", "Impressions");
        }
    }
}
