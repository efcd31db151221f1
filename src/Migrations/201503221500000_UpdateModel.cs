namespace SyvaTra.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;

    // Reconstructed: what automatic migrations gave Stallions and Studbooks before Updates, which drops Key, MediumImage4 and Studbooks.Stallion_Id.
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class UpdateModel : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateModel));

        string IMigrationMetadata.Id
        {
            get { return "201503221500000_UpdateModel"; }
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
            DropForeignKey("dbo.Stallions", "Address_Id", "dbo.Addresses");
            DropForeignKey("dbo.Stallions", "Stationed_Id", "dbo.Addresses");
            DropIndex("dbo.Stallions", new[] { "Address_Id" });
            DropIndex("dbo.Stallions", new[] { "Stationed_Id" });
            AddColumn("dbo.Stallions", "AdImage", c => c.String());
            AddColumn("dbo.Stallions", "Avatar", c => c.String());
            AddColumn("dbo.Stallions", "Breeder", c => c.String());
            AddColumn("dbo.Stallions", "Color", c => c.String());
            AddColumn("dbo.Stallions", "Height", c => c.String());
            AddColumn("dbo.Stallions", "Key", c => c.String());
            AddColumn("dbo.Stallions", "LargeImage", c => c.String());
            AddColumn("dbo.Stallions", "LongDescription", c => c.String());
            AddColumn("dbo.Stallions", "MediumImage1", c => c.String());
            AddColumn("dbo.Stallions", "MediumImage2", c => c.String());
            AddColumn("dbo.Stallions", "MediumImage3", c => c.String());
            AddColumn("dbo.Stallions", "MediumImage4", c => c.String());
            AddColumn("dbo.Stallions", "PdfLink", c => c.String());
            AddColumn("dbo.Stallions", "ShortDescription", c => c.String());
            AddColumn("dbo.Stallions", "YearOfBirth", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "StationId", c => c.Int(nullable: false));
            AddColumn("dbo.Studbooks", "City", c => c.String());
            AddColumn("dbo.Studbooks", "Description", c => c.String());
            AddColumn("dbo.Studbooks", "Email", c => c.String());
            AddColumn("dbo.Studbooks", "Faxnumber", c => c.String());
            AddColumn("dbo.Studbooks", "Phonenumber", c => c.String());
            AddColumn("dbo.Studbooks", "Postalcode", c => c.String());
            AddColumn("dbo.Studbooks", "Street", c => c.String());
            AddColumn("dbo.Studbooks", "Website", c => c.String());
            AddColumn("dbo.Studbooks", "Stallion_Id", c => c.Int());
            CreateIndex("dbo.Stallions", "OwnerId");
            CreateIndex("dbo.Stallions", "StationId");
            CreateIndex("dbo.Studbooks", "Stallion_Id");
            AddForeignKey("dbo.Stallions", "OwnerId", "dbo.Addresses", "Id");
            AddForeignKey("dbo.Stallions", "StationId", "dbo.Addresses", "Id");
            AddForeignKey("dbo.Studbooks", "Stallion_Id", "dbo.Stallions", "Id");
            DropColumn("dbo.Stallions", "Breed");
            DropColumn("dbo.Stallions", "Sex");
            DropColumn("dbo.Stallions", "StudFor");
            DropColumn("dbo.Stallions", "ColourOfCoat");
            DropColumn("dbo.Stallions", "PasportCountry");
            DropColumn("dbo.Stallions", "PasportNumber");
            DropColumn("dbo.Stallions", "Birth");
            DropColumn("dbo.Stallions", "ClassOfStallion");
            DropColumn("dbo.Stallions", "Price");
            DropColumn("dbo.Stallions", "Status");
            DropColumn("dbo.Stallions", "Priority");
            DropColumn("dbo.Stallions", "MaxServices");
            DropColumn("dbo.Stallions", "Year");
            DropColumn("dbo.Stallions", "Description");
            DropColumn("dbo.Stallions", "Title");
            DropColumn("dbo.Stallions", "Picture");
            DropColumn("dbo.Stallions", "Rutings");
            DropColumn("dbo.Stallions", "Muscling");
            DropColumn("dbo.Stallions", "Elasticity");
            DropColumn("dbo.Stallions", "Skeleton");
            DropColumn("dbo.Stallions", "BodyLength");
            DropColumn("dbo.Stallions", "LegLength");
            DropColumn("dbo.Stallions", "Tail");
            DropColumn("dbo.Stallions", "HeadLength");
            DropColumn("dbo.Stallions", "Ears");
            DropColumn("dbo.Stallions", "HeadSetting");
            DropColumn("dbo.Stallions", "DectiveFeatures");
            DropColumn("dbo.Stallions", "Traits");
            DropColumn("dbo.Stallions", "Paces");
            DropColumn("dbo.Stallions", "Address_Id");
            DropColumn("dbo.Stallions", "Stationed_Id");
            DropColumn("dbo.Studbooks", "Uppfodare");
            DropColumn("dbo.Studbooks", "Stamnamn");
            DropColumn("dbo.Studbooks", "Sakförare");
            DropColumn("dbo.Studbooks", "Innehavare");
            DropColumn("dbo.Studbooks", "Hemsida");
            DropColumn("dbo.Studbooks", "Hemort");
            DropColumn("dbo.Studbooks", "Kennelnamn");
            DropColumn("dbo.Studbooks", "Anmärkning");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Studbooks", "Uppfodare", c => c.String());
            AddColumn("dbo.Studbooks", "Stamnamn", c => c.String());
            AddColumn("dbo.Studbooks", "Sakförare", c => c.String());
            AddColumn("dbo.Studbooks", "Innehavare", c => c.String());
            AddColumn("dbo.Studbooks", "Hemsida", c => c.String());
            AddColumn("dbo.Studbooks", "Hemort", c => c.String());
            AddColumn("dbo.Studbooks", "Kennelnamn", c => c.String());
            AddColumn("dbo.Studbooks", "Anmärkning", c => c.String());
            AddColumn("dbo.Stallions", "Breed", c => c.String());
            AddColumn("dbo.Stallions", "Sex", c => c.String());
            AddColumn("dbo.Stallions", "StudFor", c => c.String());
            AddColumn("dbo.Stallions", "ColourOfCoat", c => c.String());
            AddColumn("dbo.Stallions", "PasportCountry", c => c.String());
            AddColumn("dbo.Stallions", "PasportNumber", c => c.String());
            AddColumn("dbo.Stallions", "Birth", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "ClassOfStallion", c => c.String());
            AddColumn("dbo.Stallions", "Price", c => c.String());
            AddColumn("dbo.Stallions", "Status", c => c.String());
            AddColumn("dbo.Stallions", "Priority", c => c.String());
            AddColumn("dbo.Stallions", "MaxServices", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "Year", c => c.String());
            AddColumn("dbo.Stallions", "Description", c => c.String());
            AddColumn("dbo.Stallions", "Title", c => c.String());
            AddColumn("dbo.Stallions", "Picture", c => c.String());
            AddColumn("dbo.Stallions", "Rutings", c => c.String());
            AddColumn("dbo.Stallions", "Muscling", c => c.String());
            AddColumn("dbo.Stallions", "Elasticity", c => c.String());
            AddColumn("dbo.Stallions", "Skeleton", c => c.String());
            AddColumn("dbo.Stallions", "BodyLength", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "LegLength", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "Tail", c => c.String());
            AddColumn("dbo.Stallions", "HeadLength", c => c.String());
            AddColumn("dbo.Stallions", "Ears", c => c.String());
            AddColumn("dbo.Stallions", "HeadSetting", c => c.String());
            AddColumn("dbo.Stallions", "DectiveFeatures", c => c.String());
            AddColumn("dbo.Stallions", "Traits", c => c.String());
            AddColumn("dbo.Stallions", "Paces", c => c.String());
            AddColumn("dbo.Stallions", "Address_Id", c => c.Int(nullable: false));
            AddColumn("dbo.Stallions", "Stationed_Id", c => c.Int(nullable: false));
            DropForeignKey("dbo.Studbooks", "Stallion_Id", "dbo.Stallions");
            DropForeignKey("dbo.Stallions", "StationId", "dbo.Addresses");
            DropForeignKey("dbo.Stallions", "OwnerId", "dbo.Addresses");
            DropIndex("dbo.Studbooks", new[] { "Stallion_Id" });
            DropIndex("dbo.Stallions", new[] { "StationId" });
            DropIndex("dbo.Stallions", new[] { "OwnerId" });
            DropColumn("dbo.Studbooks", "City");
            DropColumn("dbo.Studbooks", "Description");
            DropColumn("dbo.Studbooks", "Email");
            DropColumn("dbo.Studbooks", "Faxnumber");
            DropColumn("dbo.Studbooks", "Phonenumber");
            DropColumn("dbo.Studbooks", "Postalcode");
            DropColumn("dbo.Studbooks", "Street");
            DropColumn("dbo.Studbooks", "Website");
            DropColumn("dbo.Studbooks", "Stallion_Id");
            DropColumn("dbo.Stallions", "AdImage");
            DropColumn("dbo.Stallions", "Avatar");
            DropColumn("dbo.Stallions", "Breeder");
            DropColumn("dbo.Stallions", "Color");
            DropColumn("dbo.Stallions", "Height");
            DropColumn("dbo.Stallions", "Key");
            DropColumn("dbo.Stallions", "LargeImage");
            DropColumn("dbo.Stallions", "LongDescription");
            DropColumn("dbo.Stallions", "MediumImage1");
            DropColumn("dbo.Stallions", "MediumImage2");
            DropColumn("dbo.Stallions", "MediumImage3");
            DropColumn("dbo.Stallions", "MediumImage4");
            DropColumn("dbo.Stallions", "PdfLink");
            DropColumn("dbo.Stallions", "ShortDescription");
            DropColumn("dbo.Stallions", "YearOfBirth");
            DropColumn("dbo.Stallions", "StationId");
            CreateIndex("dbo.Stallions", "Stationed_Id");
            CreateIndex("dbo.Stallions", "Address_Id");
            AddForeignKey("dbo.Stallions", "Stationed_Id", "dbo.Addresses", "Id");
            AddForeignKey("dbo.Stallions", "Address_Id", "dbo.Addresses", "Id");
        }
    }
}
