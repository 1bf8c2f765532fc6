// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): wraps a SQLite command.
using Microsoft.Data.Sqlite;

namespace Devart.Data.Oracle;

/// <summary>
/// Command on the stand-in server. Named parameters (":name") bind as SQLite parameters.
/// </summary>
public class OracleCommand : IDisposable
{
    private readonly SqliteCommand _command;

    internal OracleCommand(SqliteCommand command)
    {
        _command = command;
    }

    public string CommandText { get => _command.CommandText; set => _command.CommandText = value; }

    public SqliteParameterCollection Parameters => _command.Parameters;

    public OracleDataReader ExecuteReader() => new(_command.ExecuteReader());

    public void Dispose() => _command.Dispose();
}
