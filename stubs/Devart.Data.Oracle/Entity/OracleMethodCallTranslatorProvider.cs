// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): the method calls the provider
// translates that EF's SQLite provider does not.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Microsoft.EntityFrameworkCore.Sqlite.Query.Internal;

namespace Devart.Data.Oracle.Entity;

/// <summary>
/// SQLite's translations of method calls, and first the provider's own (OracleMethodCallTranslator).
/// </summary>
internal class OracleMethodCallTranslatorProvider : SqliteMethodCallTranslatorProvider
{
    public OracleMethodCallTranslatorProvider(RelationalMethodCallTranslatorProviderDependencies dependencies)
        : base(dependencies)
    {
        AddTranslators([new OracleMethodCallTranslator(dependencies.SqlExpressionFactory)]);
    }
}

/// <summary>
/// string.Contains(value, StringComparison.OrdinalIgnoreCase): the server's function
/// CONTAINS_IGNORECASE (see OracleSql).
/// </summary>
internal class OracleMethodCallTranslator(ISqlExpressionFactory sql) : IMethodCallTranslator
{
    private static readonly MethodInfo Contains = typeof(string).GetMethod(nameof(string.Contains), [typeof(string), typeof(StringComparison)])!;

    public SqlExpression? Translate(SqlExpression? instance, MethodInfo method, IReadOnlyList<SqlExpression> arguments,
        IDiagnosticsLogger<DbLoggerCategory.Query> logger)
    {
        if (method != Contains || instance == null || arguments[1] is not SqlConstantExpression { Value: StringComparison.OrdinalIgnoreCase })
        {
            return null;
        }
        var mapping = ExpressionExtensions.InferTypeMapping(instance, arguments[0]);
        return sql.ApplyDefaultTypeMapping(sql.Function("CONTAINS_IGNORECASE", [sql.ApplyTypeMapping(instance, mapping), sql.ApplyTypeMapping(arguments[0], mapping)],
            nullable: true, argumentsPropagateNullability: [true, true], typeof(bool)));
    }
}
