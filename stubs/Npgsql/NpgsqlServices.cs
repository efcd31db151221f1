// Stand-in for the EF6 provider of EntityFramework6.Npgsql (invariant name "Npgsql"), which is not served here:
// the provider services and manifest that SyvaTra's jobs call, over the served Npgsql, which does the database work.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Migrations.Sql;
using System.Xml;

namespace Npgsql
{
    public sealed class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        private NpgsqlServices()
        {
            AddDependencyResolver(new SingletonDependencyResolver<Func<MigrationSqlGenerator>>(
                () => new NpgsqlMigrationSqlGenerator(), "Npgsql"));
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            // The token is fixed at "15" and the connection is never read, whereas the real
            // provider takes the token from the connected server's version.
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return NpgsqlProviderManifest.Instance;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand(SqlGenerator.Generate(commandTree));
            foreach (var parameter in commandTree.Parameters)
            {
                // Each parameter gets only its name, with no type from the tree, unlike the real
                // provider, which sets each parameter's type from its EDM type.
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            return CreateCommandDefinition(command);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return (bool)OnMaintenanceDatabase(connection, "SELECT EXISTS (SELECT 1 FROM pg_database WHERE datname = @name)");
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            OnMaintenanceDatabase(connection, "CREATE DATABASE {0}");
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            NpgsqlConnection.ClearAllPools();
            OnMaintenanceDatabase(connection, "DROP DATABASE {0}");
        }

        // Runs sql on the server's "postgres" database; {0} is the connection's database, quoted, and @name its name.
        private static object OnMaintenanceDatabase(DbConnection connection, string sql)
        {
            var builder = new NpgsqlConnectionStringBuilder(connection.ConnectionString);
            var name = builder.Database;
            builder.Database = "postgres";
            builder.Pooling = false;
            using (var maintenance = new NpgsqlConnection(builder.ConnectionString))
            using (var command = new NpgsqlCommand(string.Format(sql, SqlGenerator.Quote(name)), maintenance))
            {
                command.Parameters.AddWithValue("name", name);
                maintenance.Open();
                return command.ExecuteScalar();
            }
        }
    }

    // The store types of ProviderManifest.xml: int4, text, varchar(n), timestamp, bytea and bool.
    internal sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public static readonly NpgsqlProviderManifest Instance = new NpgsqlProviderManifest();

        private NpgsqlProviderManifest()
            : base(XmlReader.Create(typeof(NpgsqlProviderManifest).Assembly.GetManifestResourceStream("Stubs.Npgsql.ProviderManifest.xml")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var edmType = StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name];
            Facet maxLength;
            if (edmType.PrimitiveTypeKind != PrimitiveTypeKind.String)
            {
                return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
            return storeType.Facets.TryGetValue("MaxLength", false, out maxLength) && storeType.EdmType.Name == "varchar"
                ? TypeUsage.CreateStringTypeUsage(edmType, true, false, (int)maxLength.Value)
                : TypeUsage.CreateStringTypeUsage(edmType, true, false);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            Facet maxLength;
            switch (((PrimitiveType)edmType.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return Store("int4");
                case PrimitiveTypeKind.DateTime: return Store("timestamp");
                case PrimitiveTypeKind.Binary: return Store("bytea");
                case PrimitiveTypeKind.Boolean: return Store("bool");
                case PrimitiveTypeKind.String:
                    return edmType.Facets.TryGetValue("MaxLength", false, out maxLength) && maxLength.Value is int
                        ? TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType["varchar"], true, false, (int)maxLength.Value)
                        : Store("text");
                // Only these five kinds map, and any other kind throws, where the real manifest
                // also maps types such as Int64, Decimal, Double and Guid.
                default: throw new NotSupportedException(edmType.EdmType.Name);
            }
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Store schema information always throws in this stub, while the real manifest returns
            // its schema definition and mapping readers.
            throw new NotSupportedException(informationType);
        }

        private TypeUsage Store(string name)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }
    }
}
