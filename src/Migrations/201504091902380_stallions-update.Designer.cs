namespace SyvaTra.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class stallionsupdate : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(stallionsupdate));
        
        string IMigrationMetadata.Id
        {
            get { return "201504091902380_stallions-update"; }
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
