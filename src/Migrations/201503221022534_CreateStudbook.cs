/*
 * Entity Framework migration that builds the dbo.Studbooks table; Up creates it and Down removes
 * it, so the two must stay mirror images.
 */
namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class CreateStudbook : DbMigration
    {
        public override void Up()
        {
            // Id is an auto-incrementing primary key, while every other column is an unbounded
            // string left nullable by default.
            CreateTable(
                "dbo.Studbooks",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Uppfodare = c.String(),
                        Stamnamn = c.String(),
                        Sakförare = c.String(),
                        Innehavare = c.String(),
                        Hemsida = c.String(),
                        Hemort = c.String(),
                        Kennelnamn = c.String(),
                        Anmärkning = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            // Dropping the table discards all studbook rows, including any later-added columns.
            DropTable("dbo.Studbooks");
        }
    }
}
