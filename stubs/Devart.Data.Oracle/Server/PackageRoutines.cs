// Part of the stand-in for the Oracle server (see README, Stand-ins): PL/SQL calls of package
// routines.
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Devart.Data.Oracle.Server;

/// <summary>
/// Runs "begin PACKAGE.ROUTINE(:p1, …); … end;" blocks (with ":ret := " for a function) and
/// "call PACKAGE.ROUTINE(…)" by the server's C# routines: class Server/Packages/&lt;Package&gt;,
/// a static method per routine taking the session and then the arguments in order, overloads told
/// apart by their number of arguments (then by their names). Arguments bind by position, as in
/// PL/SQL; out and ref parameters give OUT and IN OUT, the method's return value the function's.
/// A package function called inside a query runs the same way (RunFunction).
/// </summary>
internal static class PackageRoutines
{
    private static readonly Regex Block = new(@"^\s*begin\s+(?<body>.*?)\s*end\s*;?\s*$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    private static readonly Regex Call = new(@"^\s*call\s+(?<body>.*?)\s*;?\s*$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
    private static readonly Regex Statement = new(@"^(?:(?<ret>[:@$]\w+)\s*:=\s*)?(?<name>[\w$#.]+)\s*(?:\((?<args>.*)\))?$", RegexOptions.Singleline);

    /// <summary>
    /// Runs the command if it is a block or call of package routines; false for other SQL.
    /// </summary>
    public static bool TryRun(DbCommand command)
    {
        var match = Block.Match(command.CommandText);
        if (!match.Success)
        {
            match = Call.Match(command.CommandText);
        }
        if (!match.Success)
        {
            return false;
        }

        foreach (var statement in match.Groups["body"].Value.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            Run((ServerConnection)command.Connection!, statement, command.Parameters);
        }
        return true;
    }

    private static void Run(ServerConnection session, string statement, DbParameterCollection parameters)
    {
        var match = Statement.Match(statement);
        var names = match.Groups["name"].Value.Split('.');
        if (!match.Success || names.Length < 2)
        {
            throw new NotSupportedException($"Stand-in Oracle server: \"{statement}\" is not a call of a package routine.");
        }
        var arguments = match.Groups["args"].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(q => Parameter(parameters, q)).ToList();
        var method = Method(names[^2], names[^1], arguments.Count, arguments.Select(a => Name(a.ParameterName)));

        var formals = method.GetParameters();
        var values = new object?[formals.Length];
        values[0] = session;
        for (var i = 1; i < formals.Length; i++)
        {
            values[i] = formals[i].IsOut ? null : ToType(arguments[i - 1].Value, formals[i].ParameterType);
        }

        var result = method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, values, CultureInfo.InvariantCulture);

        for (var i = 1; i < formals.Length; i++)
        {
            if (formals[i].ParameterType.IsByRef)
            {
                arguments[i - 1].Value = values[i] ?? DBNull.Value;
            }
        }
        if (match.Groups["ret"].Success)
        {
            Parameter(parameters, match.Groups["ret"].Value).Value = result ?? DBNull.Value;
        }
    }

    /// <summary>
    /// A package function called inside a query, "PACKAGE.ROUTINE(…)", which OracleSql makes
    /// PACKAGE_FUNCTION('PACKAGE.ROUTINE', …): the routine's return value for the argument values,
    /// an empty string being NULL as in Oracle; a number as a REAL, for SQLite to compare as one.
    /// </summary>
    public static object? RunFunction(ServerConnection session, object?[] arguments)
    {
        var names = ((string)arguments[0]!).Split('.');
        var method = Method(names[0], names[1], arguments.Length - 1, []);
        var formals = method.GetParameters();
        object?[] values = [session, .. arguments.Skip(1).Select((q, i) => ToType(q is "" ? null : q, formals[i + 1].ParameterType))];
        var result = method.Invoke(null, BindingFlags.DoNotWrapExceptions, null, values, CultureInfo.InvariantCulture);
        return result is decimal number ? (double)number : result;
    }

    /// <summary>
    /// The routine's method for the number of arguments, the one with the argument names if there
    /// are several.
    /// </summary>
    private static MethodInfo Method(string package, string routine, int count, IEnumerable<string> names)
    {
        var candidates = typeof(PackageRoutines).Assembly.GetTypes()
            .Where(q => q.Namespace == typeof(PackageRoutines).Namespace + ".Packages" && q.Name.Equals(package, StringComparison.OrdinalIgnoreCase))
            .SelectMany(q => q.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Where(q => q.Name.Equals(routine, StringComparison.OrdinalIgnoreCase) && q.GetParameters().Length == count + 1)
            .ToList();
        return candidates.FirstOrDefault(q => q.GetParameters().Skip(1).Select(p => p.Name).SequenceEqual(names, StringComparer.OrdinalIgnoreCase))
               ?? candidates.FirstOrDefault()
               ?? throw new NotImplementedException($"Stand-in Oracle server: routine {package}.{routine} ({count} arguments) is not written yet.");
    }

    private static DbParameter Parameter(DbParameterCollection parameters, string placeholder) =>
        parameters.Cast<DbParameter>().FirstOrDefault(q => Name(q.ParameterName).Equals(Name(placeholder), StringComparison.OrdinalIgnoreCase))
        ?? throw new NotSupportedException($"Stand-in Oracle server: argument {placeholder} is not a parameter of the command.");

    private static string Name(string placeholder) => placeholder.TrimStart(':', '@', '$');

    private static object? ToType(object? value, Type type)
    {
        type = type.IsByRef ? type.GetElementType()! : type;
        type = Nullable.GetUnderlyingType(type) ?? type;
        return value is null or DBNull ? null
            : type.IsInstanceOfType(value) ? value
            : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
    }
}
