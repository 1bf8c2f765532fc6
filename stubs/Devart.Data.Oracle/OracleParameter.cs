// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): a parameter that SQLite can bind.
using System.Data;
using Microsoft.Data.Sqlite;

namespace Devart.Data.Oracle;

/// <summary>
/// A SqliteParameter, so EF Core passes it through to the SQLite command, that keeps its own
/// Oracle type and direction (SQLite itself only knows input parameters).
/// </summary>
public class OracleParameter : SqliteParameter
{
    public OracleParameter()
    {
    }

    public OracleParameter(string name, OracleDbType type, object? value, ParameterDirection direction)
        : base(name, value)
    {
        OracleDbType = type;
        Direction = direction;
    }

    public OracleParameter(string name, OracleDbType type, int size, object? value, ParameterDirection direction)
        : this(name, type, value, direction)
    {
        Size = size;
    }

    public OracleDbType OracleDbType { get; set; }

    public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
}
