/*
 * Migration that adds Key and Logo string columns to the existing Studbooks table.
 */
namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class UpdateStudbook : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Studbooks", "Key", c => c.String());
            AddColumn("dbo.Studbooks", "Logo", c => c.String());
        }
        
        public override void Down()
        {
            // Columns are dropped in reverse of Up, discarding their stored values.
            DropColumn("dbo.Studbooks", "Logo");
            DropColumn("dbo.Studbooks", "Key");
        }
    }
}
