namespace SyvaTra.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class UpdateStallions : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Stallions", "ViewCount", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Stallions", "ViewCount");
        }
    }
}
