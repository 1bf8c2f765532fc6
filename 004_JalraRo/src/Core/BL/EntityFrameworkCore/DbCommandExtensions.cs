/*
 * Creates a raw ADO.NET command on the connection the DbContext already uses, in sync and async
 * forms. The connection is opened first when it is not open, and the caller owns and disposes the
 * returned command.
 */
using System.Data;
using System.Data.Common;
using Microsoft.EntityFrameworkCore;

namespace JalraRo.Core.BL.EntityFrameworkCore;

internal static class DbCommandExtensions
{
    public static DbCommand GetDbCommand(this DbContext context, string commandText)
    {
        var conn = context.Database.GetDbConnection();
        if (conn.State != ConnectionState.Open)
            conn.Open();

        var cmd = conn.CreateCommand();
        cmd.CommandText = commandText;
        return cmd;
    }

    public static async Task<DbCommand> GetDbCommandAsync(this DbContext context, string commandText)
    {
        var conn = context.Database.GetDbConnection();
        if (conn.State != ConnectionState.Open)
            await conn.OpenAsync();

        var cmd = conn.CreateCommand();
        cmd.CommandText = commandText;
        return cmd;
    }
}
