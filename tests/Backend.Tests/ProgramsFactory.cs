using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

namespace Backend.Tests;

/// <summary>
/// One of the two programs as `dotnet run` starts it (its Program.CreateHostBuilder and Startup),
/// on a stand-in database in a temporary folder of its own. While the program builds its settings
/// it already reads the database (RadixConfigurationProvider), with what the command line and the
/// appsettings.json of the working directory say (the test output: ProgramsAppsettings.json, no
/// database): so the folder, the file and the settings code go in as arguments. Last come the
/// program's own src/appsettings.json and the folder again.
/// </summary>
public sealed class ProgramsFactory<TStartup> : WebApplicationFactory<TStartup> where TStartup : class
{
    private readonly Func<string[], IHostBuilder> _createHostBuilder;
    private readonly string _radixApiConfigCode;
    private readonly Action<IWebHostBuilder>? _configure;

    static ProgramsFactory()
    {
        // JalraRo.Api reads the variable itself: in Development the Loki sink stays off (no traffic
        // leaves the machine) and appsettings.json is read from the working directory.
        Environment.SetEnvironmentVariable("ASPNETCORE_ENVIRONMENT", "Development");
    }

    public ProgramsFactory(Func<string[], IHostBuilder> createHostBuilder, string radixApiConfigCode,
        Action<IWebHostBuilder>? configure = null)
    {
        _createHostBuilder = createHostBuilder;
        _radixApiConfigCode = radixApiConfigCode;
        _configure = configure;
        Directory.CreateDirectory(Folder);
    }

    public string Folder { get; } = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));

    /// <summary>
    /// Runs SQL on the database file RADIX.db of the folder, as sqlite3 would.
    /// </summary>
    public void Execute(string sql)
    {
        using var connection = new SqliteConnection($"Data Source={Path.Combine(Folder, "RADIX.db")}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    protected override IHostBuilder CreateHostBuilder() => _createHostBuilder(
        [$"--OracleDbSettings:Hostname={Folder}", "--OracleDbSettings:SID=RADIX", $"--RadixApiConfigCode={_radixApiConfigCode}"]);

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
        // The content root is the program's project folder here.
        var settings = Path.Combine(builder.GetSetting(WebHostDefaults.ContentRootKey)!, "src", "appsettings.json");
        builder.ConfigureAppConfiguration(config => config
            .AddJsonFile(settings, optional: false)
            .AddInMemoryCollection(new Dictionary<string, string?> { ["OracleDbSettings:Hostname"] = Folder }));
        _configure?.Invoke(builder);
    }

    /// <summary>
    /// A program's first request makes the schema of a new database: on a busy machine that may
    /// take longer than HttpClient's 100 seconds.
    /// </summary>
    protected override void ConfigureClient(HttpClient client)
    {
        base.ConfigureClient(client);
        client.Timeout = TimeSpan.FromMinutes(10);
    }

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        SqliteConnection.ClearAllPools();
        if (disposing && Directory.Exists(Folder))
        {
            Directory.Delete(Folder, true);
        }
    }
}
