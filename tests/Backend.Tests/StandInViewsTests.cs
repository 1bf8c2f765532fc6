/*
 * Writes a customer with its address through MasterDataContext and reads it back through
 * ViewContext's ViewKunden, both by LINQ and by a raw SQL filter. The contexts come from a
 * dependency-injection container built once per test instance. Their configuration points the host
 * name at a fresh temporary folder, and StandInUser answers who the user is. Dispose releases the
 * container, then SQLite's connection pools, and only then deletes the folder.
 */
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// The views of the stand-in database server (stubs/Devart.Data.Oracle/Server/views.sql): a
/// customer that 007's MasterDataContext writes, as the customer route does, is read back through
/// ViewContext's ViewKunden, which is a real SQL view over KUNDEN and ADRESSEN.
/// </summary>
public class StandInViewsTests : IDisposable
{
    /// <summary>
    /// The company StandInUser reports and the raw filter selects on; the test expects the saved
    /// customer to show it as the view's firmaid.
    /// </summary>
    private const string CompanyId = "001";

    /// <summary>
    /// A GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own folder, so
    /// instances never share files.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));
    private readonly ServiceProvider _services;

    public StandInViewsTests()
    {
        // The host name is the temporary folder and the SID is fixed; these two entries are the
        // only settings the pooled contexts get.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["OracleDbSettings:Hostname"] = _folder,
                ["OracleDbSettings:SID"] = "RADIX",
            })
            .Build();
        var services = new ServiceCollection();
        // Every context in the container resolves the current user to StandInUser, so each sees
        // company 001 and the same user ID.
        services.AddRadixDbContextPool<StandInUser>();
        services.AddOracleContextPool<MasterDataContext, MasterDataContextReadOnly>(configuration);
        services.AddOracleDbContextPool<ViewContext>(configuration);
        _services = services.BuildServiceProvider();
    }

    [Fact]
    public async Task A_customer_written_to_KUNDEN_and_ADRESSEN_is_read_through_ViewKunden()
    {
        // Both contexts are taken from this one scope and are returned when it is disposed at the
        // end of the test.
        using var scope = _services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<MasterDataContext>();
        var customer = new KundenDb
        {
            Nummer = 4711, Kuerzel = "MUSTER", MwStID = "00100000000001", WaehrID = "00100000000002", FraID = "00100000000003",
            Adressen = new AdressenDb { Suchbegriff = "MUSTER", Bezeichnung = "Muster GmbH", Ort = "Bozen" },
        };
        context.Kunden.Add(customer);
        // After saving, customer.ID and customer.AdrID hold the keys that the view row is checked
        // against.
        await context.SaveChangesAsync();
        var viewContext = scope.ServiceProvider.GetRequiredService<ViewContext>();

        // SingleAsync throws unless exactly one view row has this customer's ID.
        var row = await viewContext.ViewKunden.SingleAsync(q => q.Kunid == customer.ID);
        // The customer route's filter: its additional where clause on the view's columns.
        var ids = await viewContext.ViewKunden
            .FromSqlRaw("Select * from ViewKunden where ViewKunden.firmaid = {0} and Adrort = 'Bozen'", CompanyId)
            .Select(q => q.Kunid).ToListAsync();

        Assert.Equal(CompanyId, row.Firmaid);
        Assert.Equal(customer.AdrID, row.Adrid);
        Assert.Equal("MUSTER", row.Kunkuerzel);
        Assert.Equal("Muster GmbH", row.Adrbezeichnung);
        // The raw filter on company and town must return only this customer's ID.
        Assert.Equal([customer.ID], ids);
        // sqlite_master reports VIEWKUNDEN with type "view", so the data came through a view and
        // not a table; SqlQueryRaw of a scalar type needs the column named Value.
        Assert.Equal("view", await viewContext.Database
            .SqlQueryRaw<string>("SELECT type AS Value FROM sqlite_master WHERE name = 'VIEWKUNDEN'").SingleAsync());
    }

    public void Dispose()
    {
        _services.Dispose();
        // Pooled SQLite connections are cleared before the delete, since an open connection can
        // keep a file in the folder in use.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// The user of the jobs: company 001.
    /// </summary>
    private class StandInUser : ICurrentUserResolverService
    {
        public string GetCompanyID(object? dbContext = null) => CompanyId;
        public string GetUserID(object? dbContext = null) => "00100000000042";
        public UserLanguage GetUserLanguage() => UserLanguage.German;
        public void SetCustomLanguage(UserLanguage language) { }
        public int GetAccessLevel() => 0;
        public string GetUserGroup() => "";
        public string GetLicenseId() => "";
    }
}
