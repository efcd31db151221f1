// Stand-in for the SQL generation of EntityFramework6.Npgsql, which is not served here: PostgreSQL SQL for the
// EF6 command trees that SyvaTra's jobs produce. A relational expression becomes a SELECT whose columns are named
// by the flattened members of its element type (a join's "Extent2.Id"), so a property path is one column.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace Npgsql
{
    internal sealed class SqlGenerator
    {
        private static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            { DbExpressionKind.Equals, "=" }, { DbExpressionKind.NotEquals, "<>" },
            { DbExpressionKind.LessThan, "<" }, { DbExpressionKind.LessThanOrEquals, "<=" },
            { DbExpressionKind.GreaterThan, ">" }, { DbExpressionKind.GreaterThanOrEquals, ">=" },
            { DbExpressionKind.And, "AND" }, { DbExpressionKind.Or, "OR" },
        };

        // Variables that stand for another: a group-by's group variable, a projection's variable over a sort.
        private readonly Dictionary<string, string> _aliases = new Dictionary<string, string>();

        public static string Generate(DbCommandTree tree)
        {
            var generator = new SqlGenerator();
            var query = tree as DbQueryCommandTree;
            if (query != null)
            {
                return generator.Select(query.Query);
            }
            var modification = (DbModificationCommandTree)tree;
            var target = Table((DbScanExpression)modification.Target.Expression) + " AS " + Quote(modification.Target.VariableName);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var columns = string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name)));
                var values = string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(s => generator.Sql(s.Value)));
                return "INSERT INTO " + target + " (" + columns + ") VALUES (" + values + ")" + generator.Returning(insert.Returning);
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                var sets = update.SetClauses.Cast<DbSetClause>().Select(s => Quote(((DbPropertyExpression)s.Property).Property.Name) + " = " + generator.Sql(s.Value));
                return "UPDATE " + target + " SET " + string.Join(", ", sets) + " WHERE " + generator.Sql(update.Predicate);
            }
            return "DELETE FROM " + target + " WHERE " + generator.Sql(((DbDeleteCommandTree)tree).Predicate);
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public static string Literal(object value)
        {
            if (value == null || value is DBNull) return "NULL";
            if (value is string) return "'" + ((string)value).Replace("'", "''") + "'";
            if (value is byte[]) return "'\\x" + BitConverter.ToString((byte[])value).Replace("-", "") + "'::bytea";
            if (value is bool) return (bool)value ? "TRUE" : "FALSE";
            if (value is DateTime) return "TIMESTAMP '" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Table(DbScanExpression scan)
        {
            var set = (EntitySet)scan.Target;
            return Quote(set.Schema) + "." + Quote(set.Table ?? set.Name);
        }

        // The flattened column names of a row or entity type.
        private static IEnumerable<string> Names(EdmType type)
        {
            return ((StructuralType)type).Members.OfType<EdmProperty>().SelectMany(p => p.TypeUsage.EdmType is StructuralType
                ? Names(p.TypeUsage.EdmType).Select(n => p.Name + "." + n)
                : new[] { p.Name });
        }

        private static string StoreType(TypeUsage type)
        {
            return NpgsqlProviderManifest.Instance.GetStoreType(type).EdmType.Name;
        }

        private static EdmType ElementType(TypeUsage collection)
        {
            return ((CollectionType)collection.EdmType).TypeUsage.EdmType;
        }

        private string Select(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return "SELECT " + string.Join(", ", Names(ElementType(e.ResultType)).Select(Quote)) + " FROM " + Table((DbScanExpression)e);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT * FROM " + From(filter.Input.Expression, filter.Input.VariableName) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Project:
                    // A projection of a sort selects from the sort's input, so that the order stays on the outer SELECT.
                    var project = (DbProjectExpression)e;
                    var sorted = project.Input.Expression as DbSortExpression;
                    if (sorted == null)
                    {
                        return "SELECT " + Columns(project.Projection) + " FROM " + From(project.Input.Expression, project.Input.VariableName);
                    }
                    _aliases[project.Input.VariableName] = sorted.Input.VariableName;
                    return "SELECT " + Columns(project.Projection) + " FROM " + From(sorted.Input.Expression, sorted.Input.VariableName) + OrderBy(sorted);
                case DbExpressionKind.Sort:
                    var sort = (DbSortExpression)e;
                    return "SELECT * FROM " + From(sort.Input.Expression, sort.Input.VariableName) + OrderBy(sort);
                case DbExpressionKind.Limit:
                    return Select(((DbLimitExpression)e).Argument) + " LIMIT " + Sql(((DbLimitExpression)e).Limit);
                case DbExpressionKind.InnerJoin:
                    var join = (DbJoinExpression)e;
                    return "SELECT " + string.Join(", ", new[] { join.Left, join.Right }.SelectMany(b => Names(b.VariableType.EdmType)
                            .Select(n => Quote(b.VariableName) + "." + Quote(n) + " AS " + Quote(b.VariableName + "." + n))))
                        + " FROM " + From(join.Left.Expression, join.Left.VariableName) + " INNER JOIN "
                        + From(join.Right.Expression, join.Right.VariableName) + " ON " + Sql(join.JoinCondition);
                case DbExpressionKind.GroupBy:
                    var groupBy = (DbGroupByExpression)e;
                    _aliases[groupBy.Input.GroupVariableName] = groupBy.Input.VariableName;
                    var values = groupBy.Keys.Select(Sql).Concat(groupBy.Aggregates.Cast<DbFunctionAggregate>().Select(a => "CAST("
                        + a.Function.Name.ToUpperInvariant() + "(" + (a.Distinct ? "DISTINCT " : "") + string.Join(", ", a.Arguments.Select(Sql))
                        + ") AS " + StoreType(a.ResultType) + ")"));
                    return "SELECT " + string.Join(", ", values.Zip(Names(ElementType(e.ResultType)), (v, n) => v + " AS " + Quote(n)))
                        + " FROM " + From(groupBy.Input.Expression, groupBy.Input.VariableName)
                        + (groupBy.Keys.Any() ? " GROUP BY " + string.Join(", ", groupBy.Keys.Select(Sql)) : "");
                case DbExpressionKind.NewInstance:
                    // A one-row table, such as an Any() selects from.
                    return "SELECT " + Sql(((DbNewInstanceExpression)e).Arguments.Single());
                default:
                    // Any other relational expression throws in this stub, such as Skip, a left
                    // outer or cross join, or a union. EntityFramework6.Npgsql translates those.
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        private string From(DbExpression input, string variable)
        {
            return (input is DbScanExpression ? Table((DbScanExpression)input) : "(" + Select(input) + ")") + " AS " + Quote(variable);
        }

        private string OrderBy(DbSortExpression sort)
        {
            return " ORDER BY " + string.Join(", ", sort.SortOrder.Select(c => Sql(c.Expression) + (c.Ascending ? "" : " DESC")));
        }

        private string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + Columns(returning);
        }

        // A projection's columns: a new row's members, or every column of a referenced row, nested rows flattened.
        private string Columns(DbExpression e, string prefix = "")
        {
            var row = e as DbNewInstanceExpression;
            if (row == null)
            {
                return string.Join(", ", Names(e.ResultType.EdmType).Select(n => Column(e, n) + " AS " + Quote(prefix + n)));
            }
            var members = ((StructuralType)e.ResultType.EdmType).Members;
            return string.Join(", ", row.Arguments.Select((a, i) => a.ResultType.EdmType is StructuralType
                ? Columns(a, prefix + members[i].Name + ".")
                : Sql(a) + " AS " + Quote(prefix + members[i].Name)));
        }

        // The column of member path under a variable, or under a property path of one.
        private string Column(DbExpression instance, string path)
        {
            var property = instance as DbPropertyExpression;
            if (property != null)
            {
                return Column(property.Instance, property.Property.Name + "." + path);
            }
            string variable, name = ((DbVariableReferenceExpression)instance).VariableName;
            return Quote(_aliases.TryGetValue(name, out variable) ? variable : name) + "." + Quote(path);
        }

        private string Sql(DbExpression e)
        {
            string op;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant: return Literal(((DbConstantExpression)e).Value);
                case DbExpressionKind.Null: return "NULL";
                case DbExpressionKind.ParameterReference: return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Property: return Column(((DbPropertyExpression)e).Instance, ((DbPropertyExpression)e).Property.Name);
                case DbExpressionKind.Not: return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull: return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.IsEmpty: return "(NOT EXISTS (" + Select(((DbIsEmptyExpression)e).Argument) + "))";
                // This stub covers few scalar kinds: no function calls, arithmetic, LIKE or IN,
                // all of which EntityFramework6.Npgsql translates.
                case DbExpressionKind.Cast: return "CAST(" + Sql(((DbCastExpression)e).Argument) + " AS " + StoreType(e.ResultType) + ")";
                case DbExpressionKind.Case:
                    var c = (DbCaseExpression)e;
                    return "CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + Sql(w) + " THEN " + Sql(c.Then[i]))) + " ELSE " + Sql(c.Else) + " END";
            }
            if (Operators.TryGetValue(e.ExpressionKind, out op))
            {
                return "(" + Sql(((DbBinaryExpression)e).Left) + " " + op + " " + Sql(((DbBinaryExpression)e).Right) + ")";
            }
            // A kind that is neither listed in the switch nor in Operators throws here. For
            // example, a Plus expression fails instead of becoming "+".
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }
    }
}
