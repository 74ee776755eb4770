// Stand-in for an Entity Framework 6 provider for PostgreSQL: turns the command trees that this
// project's calls make into PostgreSQL. Queries: a projection of one table, filtered or not; changes:
// insert (returning what the store generates), update and delete. Every value goes as a parameter.
// Any other tree or expression throws NotSupportedException naming its kind.
namespace EntityFramework.Npgsql {
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Linq;
    using global::Npgsql;

    internal sealed class NpgsqlSqlGenerator {

        private readonly NpgsqlCommand command;

        public NpgsqlSqlGenerator(NpgsqlCommand command) {
            this.command = command;
        }

        public string Generate(DbCommandTree commandTree) {
            DbQueryCommandTree query = commandTree as DbQueryCommandTree;
            DbInsertCommandTree insert = commandTree as DbInsertCommandTree;
            DbUpdateCommandTree update = commandTree as DbUpdateCommandTree;
            DbDeleteCommandTree delete = commandTree as DbDeleteCommandTree;
            if (query != null) {
                foreach (string name in query.Parameters.Select(parameter => parameter.Key)) {
                    this.command.Parameters.Add(new NpgsqlParameter() { ParameterName = name });
                }
                return this.Select(query.Query);
            }
            if (insert != null) {
                List<DbSetClause> setClauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + Table(insert.Target)
                    + " (" + string.Join(", ", setClauses.Select(clause => this.Sql(clause.Property))) + ")"
                    + " VALUES (" + string.Join(", ", setClauses.Select(clause => this.Sql(clause.Value))) + ")"
                    + this.Returning(insert.Returning);
            }
            if (update != null) {
                return "UPDATE " + Table(update.Target)
                    + " SET " + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(clause => this.Sql(clause.Property) + " = " + this.Sql(clause.Value)))
                    + " WHERE " + this.Sql(update.Predicate)
                    + this.Returning(update.Returning);
            }
            if (delete != null) {
                return "DELETE FROM " + Table(delete.Target) + " WHERE " + this.Sql(delete.Predicate);
            }
            throw new NotSupportedException(commandTree.CommandTreeKind.ToString());
        }

        /// <summary>
        /// Only a projection over one table scan, with at most one filter between them, becomes SQL
        /// here, and any other shape throws. The real provider also writes joins, sorts, limits and
        /// nested queries.
        /// </summary>
        private string Select(DbExpression expression) {
            DbProjectExpression project = Expect<DbProjectExpression>(expression);
            DbExpression input = project.Input.Expression;
            string where = "";
            if (input is DbFilterExpression) {
                where = " WHERE " + this.Sql(((DbFilterExpression)input).Predicate);
                input = ((DbFilterExpression)input).Input.Expression;
            }
            DbNewInstanceExpression row = Expect<DbNewInstanceExpression>(project.Projection);
            IList<EdmProperty> columns = ((RowType)row.ResultType.EdmType).Properties;
            return "SELECT " + string.Join(", ", row.Arguments.Select((argument, index) => this.Sql(argument) + " AS " + Quote(columns[index].Name)))
                + " FROM " + Table(Expect<DbScanExpression>(input)) + where;
        }

        private string Returning(DbExpression returning) {
            return returning == null ? "" : " RETURNING " + string.Join(", ", Expect<DbNewInstanceExpression>(returning).Arguments.Select(this.Sql));
        }

        // Every query and change here reads one table, so a column needs no table name before it.
        private string Sql(DbExpression expression) {
            // Only property, constant, null, parameter, AND and the six comparisons are written,
            // and other kinds such as OR, NOT, LIKE or function calls throw. The real provider
            // translates those.
            switch (expression.ExpressionKind) {
                case DbExpressionKind.Property:
                    return Quote(((DbPropertyExpression)expression).Property.Name);
                case DbExpressionKind.Constant:
                    NpgsqlParameter parameter = this.command.Parameters.AddWithValue("p" + this.command.Parameters.Count, ((DbConstantExpression)expression).Value);
                    return "@" + parameter.ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)expression).ParameterName;
                case DbExpressionKind.And:
                    return "(" + this.Sql(((DbAndExpression)expression).Left) + " AND " + this.Sql(((DbAndExpression)expression).Right) + ")";
                case DbExpressionKind.Equals:
                case DbExpressionKind.NotEquals:
                case DbExpressionKind.LessThan:
                case DbExpressionKind.LessThanOrEquals:
                case DbExpressionKind.GreaterThan:
                case DbExpressionKind.GreaterThanOrEquals:
                    DbComparisonExpression comparison = (DbComparisonExpression)expression;
                    return "(" + this.Sql(comparison.Left) + " " + Operators[expression.ExpressionKind] + " " + this.Sql(comparison.Right) + ")";
                default:
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }

        private static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>() {
            { DbExpressionKind.Equals, "=" },
            { DbExpressionKind.NotEquals, "<>" },
            { DbExpressionKind.LessThan, "<" },
            { DbExpressionKind.LessThanOrEquals, "<=" },
            { DbExpressionKind.GreaterThan, ">" },
            { DbExpressionKind.GreaterThanOrEquals, ">=" }
        };

        private static string Table(DbExpressionBinding target) {
            return Table(Expect<DbScanExpression>(target.Expression));
        }

        private static string Table(DbScanExpression scan) {
            EntitySetBase entitySet = scan.Target;
            string table = Quote(entitySet.Table ?? entitySet.Name);
            return entitySet.Schema == null ? table : Quote(entitySet.Schema) + "." + table;
        }

        private static T Expect<T>(DbExpression expression) where T : DbExpression {
            T expected = expression as T;
            if (expected == null) {
                throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
            return expected;
        }

        private static string Quote(string name) {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
