// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): wraps a SQLite connection.
using Devart.Data.Oracle.Server;
using Microsoft.Data.Sqlite;

namespace Devart.Data.Oracle;

/// <summary>
/// Connection to the stand-in server: a session on the SQLite file that the Oracle connection
/// string names.
/// </summary>
public class OracleConnection : IDisposable
{
    private readonly SqliteConnection _connection;

    public OracleConnection(string connectionString)
    {
        _connection = new ServerConnection(new OracleConnectionStringBuilder(connectionString).ToSqliteConnectionString(), null);
    }

    public void Open() => _connection.Open();

    public void Close() => _connection.Close();

    public OracleCommand CreateCommand() => new(_connection.CreateCommand());

    public void Dispose() => _connection.Dispose();
}
