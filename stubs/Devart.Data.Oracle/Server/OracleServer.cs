// Part of the stand-in for the Oracle server (see README, Stand-ins): how EF Core reaches the
// server.
using System.Data.Common;
using System.Reflection;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage;

namespace Devart.Data.Oracle.Server;

/// <summary>
/// The interceptor every context on the stand-in server gets (see
/// OracleDbContextOptionsExtensions.ServerInterceptors): its connections are sessions of the
/// server, and the PL/SQL blocks and calls it sends are run by the server's package routines.
/// </summary>
internal class OracleServer : IDbConnectionInterceptor, IDbCommandInterceptor
{
    public InterceptionResult<DbConnection> ConnectionCreating(ConnectionCreatingEventData eventData, InterceptionResult<DbConnection> result)
    {
        var connection = new ServerConnection(eventData.ConnectionString!, eventData.Context);
        // EF's SQLite provider sets up the connections it makes itself (its functions ef_compare,
        // regexp…, the command timeout) in a private method; the session made here gets the same.
        var provider = eventData.Context!.GetService<IRelationalConnection>();
        provider.GetType().GetMethod("InitializeDbConnection", BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(provider, [connection]);
        return InterceptionResult<DbConnection>.SuppressWithResult(connection);
    }

    public InterceptionResult<int> NonQueryExecuting(DbCommand command, CommandEventData eventData, InterceptionResult<int> result) =>
        PackageRoutines.TryRun(command) ? InterceptionResult<int>.SuppressWithResult(-1) : result;

    public ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(DbCommand command, CommandEventData eventData, InterceptionResult<int> result,
        CancellationToken cancellationToken = default) =>
        ValueTask.FromResult(NonQueryExecuting(command, eventData, result));
}
