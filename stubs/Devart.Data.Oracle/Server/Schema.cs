// Part of the stand-in for the Oracle server (see README, Stand-ins): the server's tables come
// from the project's models.
using System.Collections.Concurrent;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;

namespace Devart.Data.Oracle.Server;

/// <summary>
/// Schema on first use. The first time a database file is opened, the server's own objects are
/// made: the id counter, the register numbers (PackRegisternummern) and the views of Server/views.sql. The first time a context type opens
/// the file, the tables of its model that the file lacks are created (the commands of
/// GenerateCreateScript, with IF NOT EXISTS), then the columns it maps that other contexts did not
/// are added, then its indexes; the same is done for the other contexts of its application on the
/// same file, so that every table stands, as on the server, whichever context comes first; then
/// the stock sums' triggers (Server/stocksums.sql). No schema is kept by hand for what the models
/// say.
/// </summary>
internal static class Schema
{
    private static readonly object Lock = new();

    /// <summary>
    /// Files, and file|context type, whose schema is done.
    /// </summary>
    private static readonly HashSet<string> Done = [];

    /// <summary>
    /// The columns of the tables of every model the server has met: table, property, column.
    /// </summary>
    private static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string>> Columns = new(StringComparer.OrdinalIgnoreCase);

    private static readonly Regex CreateTable = new(@"^\s*CREATE TABLE ");
    private static readonly Regex CreateIndex = new(@"^\s*CREATE (UNIQUE )?INDEX ");

    public static void Apply(ServerConnection connection, DbContext? context)
    {
        var file = connection.DatabaseFile;
        lock (Lock)
        {
            if (!Done.Contains(file))
            {
                CreateServerObjects(connection);
                Done.Add(file);
            }
            if (context != null && !Done.Contains(file + "|" + context.GetType().FullName))
            {
                CreateModel(connection, context);
                Done.Add(file + "|" + context.GetType().FullName);
                CreateOtherModels(connection, context, file);
                CreateStockSums(connection);
            }
        }
    }

    /// <summary>
    /// The schema of the application's other contexts on the same file: every DbContext type of
    /// the loaded assemblies that the application's services give (as the project's
    /// MountDbContexts finds them).
    /// </summary>
    private static void CreateOtherModels(ServerConnection connection, DbContext context, string file)
    {
        var services = context.GetService<IDbContextOptions>().FindExtension<CoreOptionsExtension>()?.ApplicationServiceProvider;
        if (services == null)
        {
            return;
        }
        using var scope = services.CreateScope();
        var types = AppDomain.CurrentDomain.GetAssemblies()
            .SelectMany(q =>
            {
                try
                {
                    return q.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    return e.Types.OfType<Type>().ToArray();
                }
            })
            .Where(q => q.IsSubclassOf(typeof(DbContext)) && !q.IsAbstract && !Done.Contains(file + "|" + q.FullName));
        foreach (var type in types)
        {
            DbContext? other;
            try
            {
                other = scope.ServiceProvider.GetService(type) as DbContext;
            }
            catch (InvalidOperationException)
            {
                continue;
            }
            var otherFile = other?.Database.GetConnectionString() is { } connectionString
                ? Path.GetFullPath(new SqliteConnectionStringBuilder(connectionString).DataSource)
                : null;
            if (other != null && otherFile == file)
            {
                CreateModel(connection, other);
                Done.Add(file + "|" + type.FullName);
            }
        }
    }

    /// <summary>
    /// The column that a model maps the property of an entity on the table to, for the server's
    /// routines.
    /// </summary>
    public static string Column(string table, string property) =>
        Columns.TryGetValue(table, out var columns) && columns.TryGetValue(property, out var column)
            ? column
            : throw new InvalidOperationException($"Stand-in Oracle server: no context opened so far maps {property} of table {table}.");

    private static void CreateServerObjects(ServerConnection connection)
    {
        connection.Run("CREATE TABLE IF NOT EXISTS STANDIN_IDCOUNTER (NAME TEXT PRIMARY KEY, LASTVALUE INTEGER NOT NULL)");
        connection.Run("""
            CREATE TABLE IF NOT EXISTS STANDIN_REGISTERNUMMERN (FIRMAID TEXT NOT NULL, REGID TEXT NOT NULL, JAHR TEXT NOT NULL,
                NUMMER INTEGER NOT NULL, LOCKHANDLE TEXT, PRIMARY KEY (FIRMAID, REGID, JAHR))
            """);
        using var views = typeof(Schema).Assembly.GetManifestResourceStream("views.sql");
        if (views != null)
        {
            connection.Run(new StreamReader(views).ReadToEnd());
        }
    }

    /// <summary>
    /// The stock sums' triggers (Server/stocksums.sql), once the tables they watch stand; a new
    /// sums row gets 0 in the NOT NULL columns the triggers do not give it.
    /// </summary>
    private static void CreateStockSums(ServerConnection connection)
    {
        if (connection.Query("SELECT 1 FROM sqlite_master WHERE type = 'table' AND name IN ('LAGERBEWEGUNGEN', 'ARTIKELLAGERSUMMEN', 'AKTERSATZTEILE')").Count < 3)
        {
            return;
        }
        var columns = connection.Query("""
            SELECT ', "' || name || '"' FROM pragma_table_info('ARTIKELLAGERSUMMEN') WHERE "notnull" = 1 AND dflt_value IS NULL
              AND name NOT IN ('ArtLagerID', 'ArtLagerEingangMenge', 'ArtLagerAusgangMenge')
            """).Select(q => (string)q[0]!).ToList();
        using var sql = typeof(Schema).Assembly.GetManifestResourceStream("stocksums.sql")!;
        connection.Run(new StreamReader(sql).ReadToEnd().Replace("/* NOT NULL */", string.Concat(columns))
            .Replace("/* 0 */", string.Concat(columns.Select(_ => ", 0"))));
    }

    private static void CreateModel(ServerConnection connection, DbContext context)
    {
        var model = context.GetService<IDesignTimeModel>().Model;
        var commands = context.GetService<IMigrationsSqlGenerator>().Generate(
            context.GetService<IMigrationsModelDiffer>().GetDifferences(null, model.GetRelationalModel()), context.Model);

        foreach (var command in commands.Where(q => CreateTable.IsMatch(q.CommandText)))
        {
            connection.Run(CreateTable.Replace(command.CommandText, "CREATE TABLE IF NOT EXISTS "));
        }

        foreach (var table in model.GetRelationalModel().Tables)
        {
            if (connection.Query("SELECT 1 FROM sqlite_master WHERE type = 'view' AND name = $1 COLLATE NOCASE", table.Name).Count > 0)
            {
                continue;
            }
            var existing = connection.Query("SELECT name FROM pragma_table_info($1)", table.Name).Select(q => (string)q[0]!).ToHashSet(StringComparer.OrdinalIgnoreCase);
            foreach (var column in table.Columns.Where(q => !existing.Contains(q.Name)))
            {
                connection.Run($"ALTER TABLE \"{table.Name}\" ADD COLUMN \"{column.Name}\" {column.StoreType}");
            }
        }

        foreach (var command in commands.Where(q => !CreateTable.IsMatch(q.CommandText)))
        {
            connection.Run(CreateIndex.Replace(command.CommandText, "CREATE $1INDEX IF NOT EXISTS "));
        }

        foreach (var entityType in context.Model.GetEntityTypes().Where(q => q.GetTableName() != null))
        {
            var store = StoreObjectIdentifier.Table(entityType.GetTableName()!, entityType.GetSchema());
            var columns = Columns.GetOrAdd(store.Name, _ => new(StringComparer.OrdinalIgnoreCase));
            foreach (var property in entityType.GetProperties())
            {
                columns.TryAdd(property.Name, property.GetColumnName(store)!);
            }
        }
    }
}
