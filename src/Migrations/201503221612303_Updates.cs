namespace SyvaTra.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Updates : DbMigration
    {
        public override void Up()
        {
            DropForeignKey("dbo.Studbooks", "Stallion_Id", "dbo.Stallions");
            DropIndex("dbo.Studbooks", new[] { "Stallion_Id" });
            CreateTable(
                "dbo.StudbookStallions",
                c => new
                    {
                        Studbook_Id = c.Int(nullable: false),
                        Stallion_Id = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.Studbook_Id, t.Stallion_Id })
                .ForeignKey("dbo.Studbooks", t => t.Studbook_Id, cascadeDelete: true)
                .ForeignKey("dbo.Stallions", t => t.Stallion_Id, cascadeDelete: true)
                .Index(t => t.Studbook_Id)
                .Index(t => t.Stallion_Id);
            
            AddColumn("dbo.Stallions", "PageKey", c => c.String());
            AddColumn("dbo.Stallions", "AddedAt", c => c.DateTime(nullable: false));
            AddColumn("dbo.Studbooks", "PageKey", c => c.String());
            AlterColumn("dbo.Addresses", "Name", c => c.String(nullable: false));
            AlterColumn("dbo.Stallions", "Name", c => c.String(nullable: true));
            DropColumn("dbo.Stallions", "Key");
            DropColumn("dbo.Stallions", "MediumImage4");
            DropColumn("dbo.Studbooks", "Key");
            Sql("INSERT INTO dbo.\"StudbookStallions\" (\"Studbook_Id\", \"Stallion_Id\") SELECT \"Id\", \"Stallion_Id\" FROM dbo.\"Studbooks\" WHERE \"Stallion_Id\" IS NOT NULL");
            DropColumn("dbo.Studbooks", "Stallion_Id");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Studbooks", "Stallion_Id", c => c.Int());
            AddColumn("dbo.Studbooks", "Key", c => c.String());
            AddColumn("dbo.Stallions", "MediumImage4", c => c.String());
            AddColumn("dbo.Stallions", "Key", c => c.String());
            DropForeignKey("dbo.StudbookStallions", "Stallion_Id", "dbo.Stallions");
            DropForeignKey("dbo.StudbookStallions", "Studbook_Id", "dbo.Studbooks");
            DropIndex("dbo.StudbookStallions", new[] { "Stallion_Id" });
            DropIndex("dbo.StudbookStallions", new[] { "Studbook_Id" });
            AlterColumn("dbo.Stallions", "Name", c => c.String());
            AlterColumn("dbo.Addresses", "Name", c => c.String());
            DropColumn("dbo.Studbooks", "PageKey");
            DropColumn("dbo.Stallions", "AddedAt");
            DropColumn("dbo.Stallions", "PageKey");
            DropTable("dbo.StudbookStallions");
            CreateIndex("dbo.Studbooks", "Stallion_Id");
            AddForeignKey("dbo.Studbooks", "Stallion_Id", "dbo.Stallions", "Id");
        }
    }
}
