// Stand-in for Devart dotConnect for Oracle (see README, Stand-ins): EF Core on the SQLite provider.
using Microsoft.EntityFrameworkCore;
using Devart.Data.Oracle.Server;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Query;

namespace Devart.Data.Oracle.Entity;

public static class OracleDbContextOptionsExtensions
{
    /// <summary>
    /// Interceptors that every context on the stand-in server gets: the server itself (its
    /// sessions with schema and Oracle SQL, its package routines).
    /// </summary>
    public static readonly List<IInterceptor> ServerInterceptors = [new OracleServer()];

    /// <summary>
    /// Uses the SQLite file that the Oracle connection string names (see
    /// OracleConnectionStringBuilder), the provider's translations of method calls and the
    /// stand-in server's interceptors.
    /// </summary>
    public static DbContextOptionsBuilder<TContext> UseOracle<TContext>(this DbContextOptionsBuilder<TContext> optionsBuilder,
        string connectionString, Action<OracleDbContextOptionsBuilder>? oracleOptionsAction = null) where TContext : DbContext
    {
        optionsBuilder.UseSqlite(new OracleConnectionStringBuilder(connectionString).ToSqliteConnectionString());
        oracleOptionsAction?.Invoke(new OracleDbContextOptionsBuilder());
        optionsBuilder.ReplaceService<IMethodCallTranslatorProvider, OracleMethodCallTranslatorProvider>();
        optionsBuilder.AddInterceptors(ServerInterceptors);
        return optionsBuilder;
    }
}

/// <summary>
/// Provider options of UseOracle.
/// </summary>
public class OracleDbContextOptionsBuilder
{
    /// <summary>
    /// Spatial types: no entity of the project maps one, so the stand-in has nothing to set up.
    /// </summary>
    public OracleDbContextOptionsBuilder UseNetTopologySuite() => this;
}
