/*
 * Adds a nullable text Logo column to Addresses when applied, and removes it along with its data
 * when reverted.
 */
namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateAddress : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Addresses", "Logo", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Addresses", "Logo");
        }
    }
}
