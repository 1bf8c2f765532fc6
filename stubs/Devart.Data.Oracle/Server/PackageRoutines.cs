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
        var package = names[^2];
        var routine = names[^1];
        var arguments = match.Groups["args"].Value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(q => Parameter(parameters, q)).ToList();

        var candidates = typeof(PackageRoutines).Assembly.GetTypes()
            .Where(q => q.Namespace == typeof(PackageRoutines).Namespace + ".Packages" && q.Name.Equals(package, StringComparison.OrdinalIgnoreCase))
            .SelectMany(q => q.GetMethods(BindingFlags.Public | BindingFlags.Static))
            .Where(q => q.Name.Equals(routine, StringComparison.OrdinalIgnoreCase) && q.GetParameters().Length == arguments.Count + 1)
            .ToList();
        var method = candidates.FirstOrDefault(q => q.GetParameters().Skip(1).Select(p => p.Name)
                         .SequenceEqual(arguments.Select(a => Name(a.ParameterName)), StringComparer.OrdinalIgnoreCase))
                     ?? candidates.FirstOrDefault()
                     ?? throw new NotImplementedException($"Stand-in Oracle server: routine {package}.{routine} ({arguments.Count} arguments) is not written yet.");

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
