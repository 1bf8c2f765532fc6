// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): the stand-in server is a folder
// of SQLite files.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Devart.Data.Oracle;

/// <summary>
/// Oracle connection settings. Server (the host name) names the folder of the stand-in server and
/// Sid the database file "&lt;Sid&gt;.db" in it. User, password, port and the licence key are kept
/// but not checked: the stand-in has no accounts and checks no licence.
/// </summary>
public class OracleConnectionStringBuilder : DbConnectionStringBuilder
{
    public OracleConnectionStringBuilder()
    {
    }

    public OracleConnectionStringBuilder(string connectionString)
    {
        ConnectionString = connectionString;
    }

    public string UserId { get => Get("User Id"); set => this["User Id"] = value; }
    public string Password { get => Get("Password"); set => this["Password"] = value; }
    public bool Direct { get => Get("Direct") == "True"; set => this["Direct"] = value; }
    public bool DescribeStoredProcedure { get => Get("Describe Stored Procedure") == "True"; set => this["Describe Stored Procedure"] = value; }
    public string Server { get => Get("Server"); set => this["Server"] = value; }
    public string Sid { get => Get("Sid"); set => this["Sid"] = value; }
    public int Port { get => int.TryParse(Get("Port"), out var port) ? port : 0; set => this["Port"] = value; }
    public string LicenseKey { get => Get("License Key"); set => this["License Key"] = value; }
    public bool Pooling { get => Get("Pooling") != "False"; set => this["Pooling"] = value; }
    public int ConnectionLifetime { get => int.TryParse(Get("Connection Lifetime"), out var s) ? s : 0; set => this["Connection Lifetime"] = value; }
    public int ConnectionTimeout { get => int.TryParse(Get("Connection Timeout"), out var s) ? s : 15; set => this["Connection Timeout"] = value; }
    public int DefaultCommandTimeout { get => int.TryParse(Get("Default Command Timeout"), out var s) ? s : 30; set => this["Default Command Timeout"] = value; }

    /// <summary>
    /// The database file of the stand-in server: &lt;Server&gt;/&lt;Sid&gt;.db.
    /// </summary>
    public string DatabaseFile => Path.GetFullPath(Path.Combine(Server, Sid + ".db"));

    /// <summary>
    /// SQLite connection string for the database file, foreign keys off (the server's tables are
    /// filled in any order). Creates the server's folder, so a new folder starts empty.
    /// </summary>
    internal string ToSqliteConnectionString()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(DatabaseFile)!);
        return new SqliteConnectionStringBuilder
        {
            DataSource = DatabaseFile,
            ForeignKeys = false,
            Pooling = Pooling,
            DefaultTimeout = DefaultCommandTimeout,
        }.ConnectionString;
    }

    private string Get(string key) => TryGetValue(key, out var value) ? Convert.ToString(value) ?? "" : "";
}
