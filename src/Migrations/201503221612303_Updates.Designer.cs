namespace SyvaTra.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Updates : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Updates));
        
        string IMigrationMetadata.Id
        {
            get { return "201503221612303_Updates"; }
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
