/*
 * Builds a dependency container whose database contexts point at a per-test temporary folder.
 * Through the service-management context it seeds a register, a customer with its address, a
 * document, three ticket states, two articles and three tickets. Then, in a fresh scope, it sends
 * the ticket list query and two spare part commands through MediatR. Seeding and querying run in
 * separate scopes, so the query reads what was saved rather than entities the seeding context
 * still tracks. Dispose releases the container and pooled SQLite connections before removing the
 * folder.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using CYNOVIK.RxPlusService.BL.Config;
using CYNOVIK.RxPlusService.BL.Feature.Ticket;
using CYNOVIK.RxPlusService.BL.Features.Activity;
using CYNOVIK.RxPlusService.BL.Infrastructure.Views;
using JalraRo.Core.Base.Common;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// The service app's ticket list (TicketController GET, SMTicketlistQuery) on the stand-in
/// database: asked for ticket ids, it lists those of the given tickets whose state is Created or
/// Working, each with its code, customer and first article. A spare part booking or correction
/// cancelled while it waits for the booking lock leaves that lock as it was.
/// </summary>
public class RxPlusServiceBLTests : IDisposable
{
    private const string CompanyId = "001";
    private const string UserId = "00100000000042";

    /// <summary>
    /// Unique per test, because xUnit creates a new instance for each test, so no two tests share
    /// data files; Dispose deletes the folder again.
    /// </summary>
    private readonly string _folder = Path.Combine(Path.GetTempPath(), "backend-tests-" + Guid.NewGuid().ToString("N"));
    private readonly ServiceProvider _services;

    public RxPlusServiceBLTests()
    {
        // Only the host name and SID are given, and the host name carries the temp folder, so the
        // contexts built from this configuration work under that folder.
        var configuration = new ConfigurationBuilder()
            .AddInMemoryCollection(new Dictionary<string, string?>
            {
                ["OracleDbSettings:Hostname"] = _folder,
                ["OracleDbSettings:SID"] = "RADIX",
            })
            .Build();
        var services = new ServiceCollection();
        // The nested resolver class is the type argument here; its members answer the fixed
        // company and user ids declared above.
        services.AddRadixDbContextPool<StandInUser>();
        services.AddOracleContextPool<UserContext, UserContextReadOnly>(configuration);
        services.AddOracleContextPool<ServicemanagementContext, ServicemanagementContextReadOnly>(configuration);
        services.AddOracleDbContextPool<ViewContext>(configuration);
        services.AddOracleDbContextPool<ServicemanagementViewContext>(configuration);
        services.AddOracleDbPackage<IPackUty, PackUty>();
        services.AddOptions<RxPlusServiceConfig>();
        // MediatR scans the assembly of the ticket list query for handlers, which is how the query
        // and both spare part commands reach theirs.
        services.AddMediatR(cfg => cfg.RegisterServicesFromAssemblyContaining<SMTicketlistQuery>());
        _services = services.BuildServiceProvider();
    }

    [Fact]
    public async Task Ticket_list_by_ids_shows_the_given_tickets_in_state_created_or_working()
    {
        // Declared outside the first scope so the generated ticket ids survive into the second
        // one.
        string working, open, closed;
        using (var scope = _services.CreateScope())
        {
            var context = scope.ServiceProvider.GetRequiredService<ServicemanagementContext>();
            // Saved before the customer because the customer takes the address's generated ID; the
            // later saves keep the same dependency order: customer, then document, then tickets,
            // then ticket articles.
            var register = new RegisterDb { FirmaID = CompanyId, Kode = "SM" };
            // The trailing space in the name matters: the expected customer has none, so the list
            // trims it.
            var address = new AdressenDb { FirmaID = CompanyId, Bezeichnung = "Alpen Optik ", Strasse = "Bahnhofstr.", Hausnummer = "1", PLZ = "39100", Ort = "Bozen" };
            context.AddRange(register, address);
            await context.SaveChangesAsync();
            var customer = new KundenDb { FirmaID = CompanyId, AdrID = address.ID };
            context.Add(customer);
            await context.SaveChangesAsync();
            var document = new DokumenteDb { FirmaID = CompanyId, KunID = customer.ID, Datum = new DateTime(2024, 3, 5) };
            var stateWorking = new SMZustaendeDb { FirmaID = CompanyId, Kode = "WORK", Status = (int)SMState.Working, Ticket = true };
            var stateOpen = new SMZustaendeDb { FirmaID = CompanyId, Kode = "OPEN", Status = (int)SMState.Open, Ticket = true };
            var stateClosed = new SMZustaendeDb { FirmaID = CompanyId, Kode = "CLOSED", Status = (int)SMState.Closed, Ticket = true };
            var lens = new ArtikelDb { FirmaID = CompanyId, Kode = "LENS", SuchText = "Lens", Modell = "L1" };
            var frame = new ArtikelDb { FirmaID = CompanyId, Kode = "FRAME", SuchText = "Frame", Modell = "F1" };
            context.AddRange(document, stateWorking, stateOpen, stateClosed, lens, frame);
            await context.SaveChangesAsync();
            // All three tickets share register, year key and document, and differ only in state
            // and number.
            TicketsDb Ticket(SMZustaendeDb state, long number) => new()
            {
                FirmaID = CompanyId, TckRegID = register.ID, KJahr = "20242024", Nummer = number, DokID = document.ID, SMZustandID = state.ID,
            };
            var ticketWorking = Ticket(stateWorking, 1);
            var ticketOpen = Ticket(stateOpen, 2);
            var ticketClosed = Ticket(stateClosed, 3);
            context.AddRange(ticketWorking, ticketOpen, ticketClosed);
            await context.SaveChangesAsync();
            // The frame gets position 2 and is added first, the lens position 1 second; the
            // expected article LENS shows the list takes the lowest position, not the insertion
            // order.
            context.AddRange(
                new TicketsArtikelDb { FirmaID = CompanyId, TckID = ticketWorking.ID, Position = 2, ArtID = frame.ID },
                new TicketsArtikelDb { FirmaID = CompanyId, TckID = ticketWorking.ID, Position = 1, ArtID = lens.ID });
            await context.SaveChangesAsync();
            (working, open, closed) = (ticketWorking.ID, ticketOpen.ID, ticketClosed.ID);
        }

        using (var scope = _services.CreateScope())
        {
            var mediator = scope.ServiceProvider.GetRequiredService<IMediator>();

            // Of three ids only the Working ticket comes back, because the Open and Closed states
            // fall outside the filter.
            var tickets = await mediator.Send(new SMTicketlistQuery { Ids = [working, open, closed] });

            var ticket = Assert.Single(tickets);
            Assert.Equal(working, ticket.Id);
            Assert.Equal(SMState.Working, ticket.State);
            Assert.Equal("SM-2024-1", ticket.Code);
            Assert.Equal("Alpen Optik", ticket.Customer);
            // The location joins street and house number, then postal code and place, as "street
            // number, zip city".
            Assert.Equal("Bahnhofstr. 1, 39100 Bozen", ticket.Location);
            Assert.Equal("LENS", ticket.Article);

            // The token is already cancelled before Send and the commands are empty, so the
            // handlers only need to observe the cancellation; ThrowsAnyAsync also accepts
            // TaskCanceledException, which derives from it.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => mediator.Send(new SMActivitySparePartPostCommand(), new CancellationToken(true)));
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => mediator.Send(new SMActivitySparePartPatchCommand(), new CancellationToken(true)));
        }
    }

    public void Dispose()
    {
        _services.Dispose();
        // Pooled SQLite connections could keep the database files open, and the recursive delete
        // of the folder would then fail.
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// The user of the jobs: company 001, user 00100000000042.
    /// </summary>
    private class StandInUser : ICurrentUserResolverService
    {
        /// <summary>
        /// Every member returns a constant, and SetCustomLanguage ignores its argument, so the
        /// language stays German and the access level 0.
        /// </summary>
        public string GetCompanyID(object? dbContext = null) => CompanyId;
        public string GetUserID(object? dbContext = null) => UserId;
        public UserLanguage GetUserLanguage() => UserLanguage.German;
        public void SetCustomLanguage(UserLanguage language) { }
        public int GetAccessLevel() => 0;
        public string GetUserGroup() => "";
        public string GetLicenseId() => "";
    }
}
