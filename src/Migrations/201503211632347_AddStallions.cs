/*
 * Replaces the Stallions table with a new layout when the migration is applied. The foreign keys
 * that tie the old table to StallionPedigrees and Breeds are removed first, then the old table is
 * dropped, and a new one is created whose Address_Id and Stationed_Id columns both reference
 * Addresses. Reverting removes the new table's keys, its indexes and the table itself.
 */
namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AddStallions : DbMigration
    {
        public override void Up()
        {
            // Foreign keys must be removed before DropTable, because the one from
            // StallionPedigrees would otherwise block dropping a table it still references.
            DropForeignKey("dbo.StallionPedigrees", "Stallion_StallionID", "dbo.Stallions");
            DropForeignKey("dbo.Stallions", "Breed_BreedID", "dbo.Breeds");
            DropTable("dbo.Stallions");
            // The table is rebuilt rather than altered, so rows in the old table are not carried
            // over. Address_Id and Stationed_Id are non-nullable, so each row must point at two
            // Addresses rows, which may be the same one.
            CreateTable(
                "dbo.Stallions",
                c => new
                    {
                        Id = c.Int(nullable: false, identity: true),
                        Name = c.String(),
                        Breed = c.String(),
                        Sex = c.String(),
                        StudFor = c.String(),
                        ColourOfCoat = c.String(),
                        PasportCountry = c.String(),
                        PasportNumber = c.String(),
                        Birth = c.Int(nullable: false),
                        ClassOfStallion = c.String(),
                        Price = c.String(),
                        Status = c.String(),
                        Priority = c.String(),
                        MaxServices = c.Int(nullable: false),
                        Year = c.String(),
                        Description = c.String(),
                        Title = c.String(),
                        Picture = c.String(),
                        Rutings = c.String(),
                        Muscling = c.String(),
                        Elasticity = c.String(),
                        Skeleton = c.String(),
                        BodyLength = c.Int(nullable: false),
                        LegLength = c.Int(nullable: false),
                        Tail = c.String(),
                        HeadLength = c.String(),
                        Ears = c.String(),
                        HeadSetting = c.String(),
                        DectiveFeatures = c.String(),
                        Traits = c.String(),
                        Paces = c.String(),
                        OwnerId = c.Int(nullable: false),
                        Address_Id = c.Int(nullable: false),
                        Stationed_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Addresses", t => t.Address_Id)
                .ForeignKey("dbo.Addresses", t => t.Stationed_Id)
                .Index(t => t.Address_Id)
                .Index(t => t.Stationed_Id);
            
        }
        
        /// <summary>
        /// Undoes Up in reverse order: the new table's keys and indexes are dropped before the
        /// table itself.
        /// </summary>
        public override void Down()
        {
            DropForeignKey("dbo.Stallions", "Stationed_Id", "dbo.Addresses");
            DropForeignKey("dbo.Stallions", "Address_Id", "dbo.Addresses");
            DropIndex("dbo.Stallions", new[] { "Stationed_Id" });
            DropIndex("dbo.Stallions", new[] { "Address_Id" });
            DropTable("dbo.Stallions");
        }
    }
}
