// Stand-in for the migration SQL generator of EntityFramework6.Npgsql, which is not served here: PostgreSQL DDL for
// the operations that SyvaTra's migrations and EF's history table use. Index names are made unique per schema by
// their table's name. Dropping a foreign key or an index skips one that isn't there.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Data.Entity.Migrations.Sql;
using System.Linq;

namespace Npgsql
{
    public sealed class NpgsqlMigrationSqlGenerator : MigrationSqlGenerator
    {
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            return migrationOperations.SelectMany(Sql).Select(sql => new MigrationStatement { Sql = sql }).ToList();
        }

        private static IEnumerable<string> Sql(MigrationOperation operation)
        {
            switch (operation)
            {
                case CreateTableOperation o:
                    return new[]
                    {
                        "CREATE SCHEMA IF NOT EXISTS " + SqlGenerator.Quote(o.Name.Split('.')[0]),
                        "CREATE TABLE " + Table(o.Name) + " (" + string.Join(", ", o.Columns.Select(Column))
                            + ", CONSTRAINT " + SqlGenerator.Quote(o.PrimaryKey.Name) + " PRIMARY KEY (" + Columns(o.PrimaryKey.Columns) + "))"
                    };
                case DropTableOperation o:
                    return new[] { "DROP TABLE " + Table(o.Name) };
                case AddColumnOperation o:
                    var c = o.Column;
                    if (c.IsNullable == false && c.DefaultValue == null && c.DefaultValueSql == null && !c.IsIdentity)
                    {
                        c.DefaultValue = c.ClrDefaultValue;
                    }
                    return new[] { "ALTER TABLE " + Table(o.Table) + " ADD " + Column(c) };
                case DropColumnOperation o:
                    return new[] { "ALTER TABLE " + Table(o.Table) + " DROP COLUMN " + SqlGenerator.Quote(o.Name) };
                case AlterColumnOperation o:
                    var name = SqlGenerator.Quote(o.Column.Name);
                    return new[]
                    {
                        "ALTER TABLE " + Table(o.Table) + " ALTER COLUMN " + name + " TYPE " + Type(o.Column)
                            + ", ALTER COLUMN " + name + (o.Column.IsNullable == false ? " SET" : " DROP") + " NOT NULL"
                    };
                case AddForeignKeyOperation o:
                    return new[]
                    {
                        "ALTER TABLE " + Table(o.DependentTable) + " ADD CONSTRAINT " + SqlGenerator.Quote(o.Name)
                            + " FOREIGN KEY (" + Columns(o.DependentColumns) + ") REFERENCES " + Table(o.PrincipalTable)
                            + " (" + Columns(o.PrincipalColumns) + ")" + (o.CascadeDelete ? " ON DELETE CASCADE" : "")
                    };
                case DropForeignKeyOperation o:
                    return new[] { "ALTER TABLE IF EXISTS " + Table(o.DependentTable) + " DROP CONSTRAINT IF EXISTS " + SqlGenerator.Quote(o.Name) };
                case CreateIndexOperation o:
                    return new[] { "CREATE " + (o.IsUnique ? "UNIQUE " : "") + "INDEX " + Index(o.Table, o.Name) + " ON " + Table(o.Table) + " (" + Columns(o.Columns) + ")" };
                case DropIndexOperation o:
                    return new[] { "DROP INDEX IF EXISTS " + SqlGenerator.Quote(o.Table.Split('.')[0]) + "." + Index(o.Table, o.Name) };
                case SqlOperation o:
                    return new[] { o.Sql };
                case HistoryOperation o:
                    return o.CommandTrees.Select(SqlGenerator.Generate);
                default:
                    // Any other operation throws in this stub, such as renaming a column or table,
                    // whereas EntityFramework6.Npgsql generates SQL for those too.
                    throw new NotSupportedException(operation.GetType().Name);
            }
        }

        // "dbo.Stallions" as "dbo"."Stallions".
        private static string Table(string name)
        {
            return string.Join(".", name.Split(new[] { '.' }, 2).Select(SqlGenerator.Quote));
        }

        private static string Index(string table, string name)
        {
            return SqlGenerator.Quote(table.Split(new[] { '.' }, 2).Last() + "_" + name);
        }

        private static string Columns(IEnumerable<string> names)
        {
            return string.Join(", ", names.Select(SqlGenerator.Quote));
        }

        private static string Column(ColumnModel column)
        {
            return SqlGenerator.Quote(column.Name) + " " + Type(column) + (column.IsNullable == false ? " NOT NULL" : "")
                + (column.DefaultValue != null ? " DEFAULT " + SqlGenerator.Literal(column.DefaultValue) : "")
                + (column.DefaultValueSql != null ? " DEFAULT " + column.DefaultValueSql : "");
        }

        private static string Type(ColumnModel column)
        {
            switch (column.Type)
            {
                case PrimitiveTypeKind.Int32: return column.IsIdentity ? "serial" : "int4";
                case PrimitiveTypeKind.String: return column.MaxLength != null ? "varchar(" + column.MaxLength + ")" : "text";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Binary: return "bytea";
                case PrimitiveTypeKind.Boolean: return "bool";
                // Only these five kinds are mapped here; a Decimal, Guid or Double column throws.
                // EntityFramework6.Npgsql maps those as well, for example to numeric and uuid.
                default: throw new NotSupportedException(column.Type.ToString());
            }
        }
    }
}
