namespace SyvaTra.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddStallions : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AddStallions));
        
        string IMigrationMetadata.Id
        {
            get { return "201503211632347_AddStallions"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
