using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// The stand-in database server (stubs/Devart.Data.Oracle) under 007's UserContext, registered as
/// the programs register their contexts (AddRadixDbContextPool, AddOracleContextPool), on a new
/// database folder: the schema comes on first use, ids from the tables' id functions, package
/// routines run on the server's tables.
/// </summary>
public class DatabaseStandInTests : IDisposable
{
    private const string CompanyId = "001";
    private const string UserId = "00100000000042";

    private readonly string _folder = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));
    private readonly ServiceProvider _services;

    public DatabaseStandInTests()
    {
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["OracleDbSettings:Hostname"] = _folder,
                ["OracleDbSettings:SID"] = "RADIX",
            })
            .Build();
        var services = new ServiceCollection();
        services.AddRadixDbContextPool<StandInUser>();
        services.AddOracleContextPool<UserContext, UserContextReadOnly>(configuration);
        services.AddOracleDbPackage<IPackUty, PackUty>();
        _services = services.BuildServiceProvider();
    }

    [Fact]
    public async Task New_ids_are_the_company_and_the_next_11_characters_of_the_table()
    {
        using var scope = _services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<UserContext>();
        var first = new BenutzerDefPropertiesDb { Kode = "FIRST" };
        var second = new BenutzerDefPropertiesDb { Kode = "SECOND" };

        context.Add(first);
        await context.AddAsync(second);
        await context.SaveChangesAsync();

        Assert.Equal(14, first.ID.Length);
        Assert.StartsWith(CompanyId, first.ID);
        Assert.Equal(14, second.ID.Length);
        Assert.StartsWith(CompanyId, second.ID);
        Assert.NotEqual(first.ID, second.ID);
        Assert.Equal([first.ID, second.ID], context.BenutzerDefProperties.OrderBy(q => q.Kode).Select(q => q.ID).ToList());
    }

    [Fact]
    public async Task Getbenpropwhere_returns_the_filter_of_the_users_property()
    {
        using var scope = _services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<UserContext>();
        var definition = new BenutzerDefPropertiesDb { Kode = "API_ARTIKEL" };
        context.Add(definition);
        context.Add(new BenutzerPropertiesDb
        {
            FirmaID = CompanyId, BenID = UserId, BenDefID = definition.ID, Wert = "CWHERE§~2CArtkode like 'A%'§~1",
        });
        await context.SaveChangesAsync();
        var packUty = scope.ServiceProvider.GetRequiredService<IPackUty>();

        Assert.Equal("Artkode like 'A%'", await packUty.Getbenpropwhere1Async(context, CompanyId, UserId, "API_ARTIKEL", ""));
        Assert.Null(await packUty.Getbenpropwhere1Async(context, CompanyId, UserId, "API_KUNDEN", ""));
    }

    public void Dispose()
    {
        _services.Dispose();
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// The user of the jobs: company 001, user 00100000000042.
    /// </summary>
    private class StandInUser : ICurrentUserResolverService
    {
        public string GetCompanyID(object? dbContext = null) => CompanyId;
        public string GetUserID(object? dbContext = null) => UserId;
        public UserLanguage GetUserLanguage() => UserLanguage.German;
        public void SetCustomLanguage(UserLanguage language) { }
        public int GetAccessLevel() => 0;
        public string GetUserGroup() => "";
        public string GetLicenseId() => "";
    }
}
