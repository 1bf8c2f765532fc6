// Part of the stand-in for the Oracle server (see README, Stand-ins): a session on the server.
using System.Data;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Devart.Data.Oracle.Server;

/// <summary>
/// A session on the stand-in server: a SQLite connection to the database file that carries the
/// server's functions (OracleSql), gives every command the Oracle SQL rewriting (ServerCommand),
/// brings the file's schema up to the model of the context that opened it (Schema) and keeps the
/// session's client info (DBMS_APPLICATION_INFO).
/// </summary>
internal class ServerConnection : SqliteConnection
{
    private readonly DbContext? _context;

    public ServerConnection(string connectionString, DbContext? context)
        : base(connectionString)
    {
        _context = context;
        OracleSql.RegisterFunctions(this);
    }

    /// <summary>
    /// The session's client info, set by DBMS_APPLICATION_INFO.SET_CLIENT_INFO: the user id.
    /// </summary>
    public string? ClientInfo { get; set; }

    public string DatabaseFile => Path.GetFullPath(new SqliteConnectionStringBuilder(ConnectionString).DataSource);

    public override void Open()
    {
        base.Open();
        Schema.Apply(this, _context);
    }

    public override SqliteCommand CreateCommand() => new ServerCommand
    {
        Connection = this,
        CommandTimeout = DefaultTimeout,
        Transaction = Transaction,
    };

    /// <summary>
    /// Runs a statement of the server itself (schema, routines) in the session's transaction;
    /// the values bind to $1, $2, …
    /// </summary>
    public int Run(string sql, params object?[] values)
    {
        using var command = Command(sql, values);
        return command.ExecuteNonQuery();
    }

    /// <summary>
    /// The rows of a query of the server itself, NULL as null.
    /// </summary>
    public List<object?[]> Query(string sql, params object?[] values)
    {
        using var command = Command(sql, values);
        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            var row = new object?[reader.FieldCount];
            for (var i = 0; i < row.Length; i++)
            {
                row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
            }
            rows.Add(row);
        }
        return rows;
    }

    private SqliteCommand Command(string sql, object?[] values)
    {
        var command = CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            command.Parameters.AddWithValue("$" + (i + 1), values[i] ?? DBNull.Value);
        }
        return command;
    }
}

/// <summary>
/// Command on the stand-in server: the Oracle forms in its text are rewritten for SQLite when it
/// runs (every Execute… of SqliteCommand ends in ExecuteReader(CommandBehavior)).
/// </summary>
internal class ServerCommand : SqliteCommand
{
    public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
    {
        CommandText = OracleSql.Rewrite(CommandText);
        return base.ExecuteReader(behavior);
    }
}
