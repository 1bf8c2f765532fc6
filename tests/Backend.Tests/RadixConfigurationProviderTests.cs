/*
 * Checks that AddRadixConfiguration turns rows of Apieinstellungenwerte in a SQLite file, found
 * through OracleDbSettings:Hostname and SID, into configuration keys by firm, optional group and
 * code. Each test instance creates its own folder and tables in the constructor, and Dispose
 * deletes them.
 */
using JalraRo.BL.Radix.Configuration;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;

namespace Backend.Tests;

/// <summary>
/// Settings from the database: Apieinstellungenwerte rows on a stand-in database file become
/// configuration keys ConfigFromRadix-{firm}[:{group}]:{code}.
/// </summary>
public class RadixConfigurationProviderTests : IDisposable
{
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));

    public RadixConfigurationProviderTests()
    {
        Directory.CreateDirectory(_folder);
        using var connection = new SqliteConnection($"Data Source={Path.Combine(_folder, "RADIX.db")}");
        connection.Open();
        using var command = connection.CreateCommand();
        // S1 rows cover an empty and a NULL group (no group segment), a NULL value, an inactive
        // row and typed values; the S2 row belongs to another setting code.
        command.CommandText = """
            CREATE TABLE Apieinstellung (Apieinstid TEXT, Firmaid TEXT, Apieinstkode TEXT);
            CREATE TABLE Apieinstellungenwerte (Apieinstid TEXT, Firmaid TEXT, Apieinstwertkode TEXT, Apieinstwertwert TEXT,
                Apieinstwertgruppierung TEXT, Apieinstwertinaktiv INTEGER);
            INSERT INTO Apieinstellung VALUES ('S1', '01', 'RXAPI'), ('S2', '01', 'OTHER');
            INSERT INTO Apieinstellungenwerte VALUES
                ('S1', '01', 'Alias', 'Cpost', NULL, 0),
                ('S1', '01', 'Host', 'Cmail.example.org', 'Mail', 0),
                ('S1', '01', 'Port', 'N25', 'Mail', 0),
                ('S1', '01', 'UseSsl', 'L1', 'Mail', 0),
                ('S1', '01', 'Debug', 'L0', '', 0),
                ('S1', '01', 'Start', 'D20240101', '', 0),
                ('S1', '01', 'Note', NULL, '', 0),
                ('S1', '01', 'Old', 'Cgone', '', 1),
                ('S2', '01', 'Other', 'Cvalue', '', 0);
            """;
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// " rxapi " is expected to match RXAPI despite spaces and case, so the S2 value stays out;
    /// with no code the firm's values of every setting load, so Other appears.
    /// </summary>
    [Theory]
    [InlineData(" rxapi ", null)]
    [InlineData(null, "value")]
    public void Loads_active_values_of_the_configured_setting(string? radixApiConfigCode, string? otherSettingsValue)
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["OracleDbSettings:Hostname"] = _folder,
                ["OracleDbSettings:SID"] = "RADIX",
                ["RadixApiConfigCode"] = radixApiConfigCode,
            })
            .AddRadixConfiguration()
            .Build();

        // Values lose their first letter: "Cpost" gives "post", "N25" binds as 25, "L1" as true.
        Assert.Equal("post", configuration["ConfigFromRadix-01:Alias"]);
        Assert.Equal("mail.example.org", configuration["ConfigFromRadix-01:Mail:Host"]);
        Assert.Equal(25, configuration.GetSection("ConfigFromRadix-01:Mail").GetValue<int>("Port"));
        Assert.True(configuration.GetValue<bool>("ConfigFromRadix-01:Mail:UseSsl"));
        // The default true makes the false result show that "L0" was read, not missing.
        Assert.False(configuration.GetValue<bool>("ConfigFromRadix-01:Debug", true));
        Assert.Equal("20240101", configuration["ConfigFromRadix-01:Start"]);
        // A NULL value gives no key, and the inactive row is skipped.
        Assert.Null(configuration["ConfigFromRadix-01:Note"]);
        Assert.Null(configuration["ConfigFromRadix-01:Old"]);
        Assert.Equal(otherSettingsValue, configuration["ConfigFromRadix-01:Other"]);
    }

    public void Dispose()
    {
        // Releases pooled connections still holding RADIX.db open, so the folder can be deleted.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }
}
