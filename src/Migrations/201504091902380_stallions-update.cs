namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class stallionsupdate : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Stallions", "PaperLink", c => c.String());
            AddColumn("dbo.Stallions", "PhotoCopyright", c => c.String());
            DropColumn("dbo.Stallions", "PdfLink");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Stallions", "PdfLink", c => c.String());
            DropColumn("dbo.Stallions", "PhotoCopyright");
            DropColumn("dbo.Stallions", "PaperLink");
        }
    }
}
