using System.Text;
using CYNOVIK.MasterData.BL;
using CYNOVIK.MasterData.BL.Common.Helpers;
using CYNOVIK.MasterData.BL.Features.V0.Login;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// 007's login query (Features/V0/Login, sent by LoginCommand and ExtendedLoginCommand), handled
/// through MediatR with 007's handlers and contexts registered as AddMasterDataBL registers them,
/// on a new stand-in database: the user row decides the login by its password, its failure
/// counter, its blocking date, its inactive flag and its validity period.
/// </summary>
public class MasterDataLoginTests : IClassFixture<MasterDataLoginTests.LoginDatabase>
{
    private const string CompanyId = "001";
    private const string Password = "Geheim42";

    private static int _users;

    private readonly ServiceProvider _services;
    private readonly string _userId;
    private readonly string _userCode;

    public MasterDataLoginTests(LoginDatabase database)
    {
        _services = database.Services;
        var user = Interlocked.Increment(ref _users);
        _userId = CompanyId + user.ToString("D11");
        _userCode = "ANNA" + user;
    }

    [Fact]
    public async Task The_right_password_logs_an_active_user_in_and_clears_the_failure_counter()
    {
        // three failures so far is not yet blocked; blocking date and end of validity still ahead
        await AddUserAsync(failures: 3, blockedFrom: DateTime.Today.AddDays(1), validFrom: DateTime.Today.AddDays(-1), validTo: DateTime.Today.AddDays(1));

        var login = await LoginAsync(Password);

        Assert.Equal(_userId, login.id);
        Assert.Equal(CompanyId, login.code?.Trim());
        var user = await ReadUserAsync();
        Assert.Equal(0, user.PasswortFehlerAnzahl);
        Assert.NotNull(user.LoginZeit);
    }

    [Fact]
    public async Task The_right_password_logs_a_user_in_whose_end_date_is_the_unset_placeholder()
    {
        await AddUserAsync(failures: 0, validFrom: DateTime.Today.AddDays(-1), validTo: DateTime.MinValue);

        var login = await LoginAsync(Password);

        Assert.Equal(_userId, login.id);
    }

    [Fact]
    public async Task A_wrong_password_is_refused_and_counted_on_the_user_row()
    {
        await AddUserAsync(failures: 1);

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => LoginAsync("Falsch42"));

        Assert.Equal("Invalid user or password", error.Message);
        Assert.Equal(2, (await ReadUserAsync()).PasswortFehlerAnzahl);
    }

    public enum Refusal { TooManyFailures, Inactive, BlockedToday, ValidityEnded, ValidityNotBegun }

    [Theory]
    [InlineData(Refusal.TooManyFailures, "User is blocked (more than 3 failed attempts)")]
    [InlineData(Refusal.Inactive, "User is inactiv")]
    [InlineData(Refusal.BlockedToday, "User is blocked")]
    [InlineData(Refusal.ValidityEnded, "User period expired")]
    [InlineData(Refusal.ValidityNotBegun, "User period expired")]
    public async Task The_right_password_is_refused_for_a_user_who_may_not_log_in(Refusal refusal, string message)
    {
        await AddUserAsync(
            failures: refusal == Refusal.TooManyFailures ? 4 : 0,
            inactive: refusal == Refusal.Inactive,
            blockedFrom: refusal == Refusal.BlockedToday ? DateTime.Today : null,
            validFrom: refusal == Refusal.ValidityNotBegun ? DateTime.Today.AddDays(1) : DateTime.Today.AddDays(-10),
            validTo: refusal == Refusal.ValidityEnded ? DateTime.Today.AddDays(-1) : DateTime.Today.AddDays(10));

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() => LoginAsync(Password));

        Assert.Equal(message, error.Message);
    }

    /// <summary>
    /// The login as the programs send it: user code (any case, blanks around) and base64
    /// password, English messages.
    /// </summary>
    private async Task<LoginDto> LoginAsync(string password)
    {
        using var scope = _services.CreateScope();
        var mediator = scope.ServiceProvider.GetRequiredService<IMediator>();
        return await mediator.Send(new LoginQuery
        {
            username = _userCode.ToLowerInvariant() + " ",
            password = Convert.ToBase64String(Encoding.UTF8.GetBytes(password)),
            language = "en",
        });
    }

    /// <summary>
    /// A user of company 001 (linked in BENUTZERFIRMEN), with the password stored as the user
    /// command stores it.
    /// </summary>
    private async Task AddUserAsync(int failures, bool inactive = false, DateTime? blockedFrom = null, DateTime? validFrom = null, DateTime? validTo = null)
    {
        using var scope = _services.CreateScope();
        var context = scope.ServiceProvider.GetRequiredService<UserContext>();
        context.Add(new BenutzerFirmenDb { BenID = _userId, FirmaID = CompanyId });
        context.Add(new BenutzerDb
        {
            ID = _userId,
            Kode = _userCode,
            Bezeichnung = "Anna Login",
            SprID = "EN",
            Passwort = RadixHelper.EncryptPassword(Password),
            PasswortFehlerAnzahl = failures,
            Inaktiv = inactive,
            Gesperrt = blockedFrom,
            DatumVon = validFrom,
            DatumBis = validTo,
        });
        await context.SaveChangesAsync();
    }

    private async Task<BenutzerDb> ReadUserAsync()
    {
        using var scope = _services.CreateScope();
        return await scope.ServiceProvider.GetRequiredService<UserContext>().Benutzer.AsNoTracking().SingleAsync(q => q.ID == _userId);
    }

    /// <summary>
    /// One stand-in database for the tests of this class, with the active company 001.
    /// </summary>
    public sealed class LoginDatabase : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));

        public LoginDatabase()
        {
            var configuration = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string?>
                {
                    ["OracleDbSettings:Hostname"] = _folder,
                    ["OracleDbSettings:SID"] = "RADIX",
                })
                .Build();
            var services = new ServiceCollection();
            services.AddOptions();
            services.AddRadixDbContextPool<StandInUser>();
            services.AddMasterDataBL(configuration);
            Services = services.BuildServiceProvider();

            // FIRMEN as MasterDataContext maps it (FirmaID, FirmaInaktiv, FirmaReihenfolge): the
            // UserContext mapping puts FirmaID on column FirmaIDKZ, which the login does not read
            using var scope = Services.CreateScope();
            var masterData = scope.ServiceProvider.GetRequiredService<MasterDataContext>();
            masterData.Add(new CYNOVIK.MasterData.BL.Infrastructure.MasterData.FirmenDb { FirmaID = CompanyId, IOSPrjKode = "PRJ", IDSequenz = CompanyId, Reihenfolge = "1", Inaktiv = false });
            masterData.SaveChanges();
        }

        public ServiceProvider Services { get; }

        public void Dispose()
        {
            Services.Dispose();
            SqliteConnection.ClearAllPools();
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>
    /// The user of the jobs: company 001.
    /// </summary>
    private class StandInUser : ICurrentUserResolverService
    {
        public string GetCompanyID(object? dbContext = null) => CompanyId;
        public string GetUserID(object? dbContext = null) => CompanyId + "00000000001";
        public UserLanguage GetUserLanguage() => UserLanguage.English;
        public void SetCustomLanguage(UserLanguage language) { }
        public int GetAccessLevel() => 0;
        public string GetUserGroup() => "";
        public string GetLicenseId() => "";
    }
}
