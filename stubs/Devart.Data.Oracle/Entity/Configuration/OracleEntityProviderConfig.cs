// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): provider settings.
namespace Devart.Data.Oracle.Entity.Configuration;

/// <summary>
/// Process-wide provider settings.
/// </summary>
public class OracleEntityProviderConfig
{
    public static OracleEntityProviderConfig Instance { get; } = new();

    public OracleEntityProviderWorkarounds Workarounds { get; } = new();
}

public class OracleEntityProviderWorkarounds
{
    /// <summary>
    /// Unquoted names. SQLite compares names without regard to case either way, so the stand-in
    /// only keeps the flag.
    /// </summary>
    public bool DisableQuoting { get; set; }
}
