/*
 * Drives the service routes for tickets, activities, spare parts, quality controls, employees and
 * their times through an RxApi's HTTP client. The tests seed and inspect the program's SQLite
 * file, RADIX.db in rx.Program.Folder, directly. Service builds the base rows every test starts
 * from, and NewTicket posts a ticket whose ticketId and activityId later steps use. Get and Send
 * fail the test with the URL and response body on a non-success status. Row, Single and Query work
 * on the database outside the program, and each opens its own connection, so a seeded row is in
 * place for the next request. Settings are changed through the program's IConfiguration before the
 * requests that depend on them.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// The RxPlusService jobs of tickets, activities, quality controls and employees that
/// ServiceRoutesTests and PurchaseRoutesTests do not call (RxApi), each through its route.
/// </summary>
public class TicketActivityJobsTests
{
    /// <summary>
    /// Year, ticket and activity registers, state, invoice type, activity type, employee (with
    /// depot) and an article, as the service routes need them.
    /// </summary>
    private static RxApi Service()
    {
        // Each test disposes the returned RxApi with using, so every test gets its own program and
        // database.
        var rx = new RxApi();
        // The year spans 2000 to 2099, so the document date 2025-03-05 that NewTicket sends falls
        // inside it.
        Row(rx, "JAHRE", new() { ["JahrID"] = "00100000000901", ["FirmaID"] = "001", ["JahrTyp"] = 1, ["JahrKode"] = "2025", ["JahrDatumBeginn"] = "2000-01-01 00:00:00", ["JahrDatumEnde"] = "2099-12-31 00:00:00" });
        // The ticket register NewTicket posts to is linked through RegVerbundeneRegID to the
        // register with code AKT added next.
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000911", ["FirmaID"] = "001", ["RegKode"] = "TCK", ["RegArt"] = 801, ["RegVerbundeneRegID"] = "00100000000912" });
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000912", ["FirmaID"] = "001", ["RegKode"] = "AKT" });
        // The state NewTicket sends; it has none of the ticket or activity flags that later tests
        // set on other states.
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000921", ["FirmaID"] = "001", ["SMZustandKode"] = "NEW" });
        Row(rx, "SMFAKTURIERARTEN", new() { ["SMFakArtID"] = "00100000000931", ["FirmaID"] = "001", ["SMFakArtKode"] = "INV", ["SMFakArtFakturieren"] = 1, ["SMFakArtFakturierenTeile"] = 1 });
        Row(rx, "AKTIVITAETENARTEN", new() { ["AktArtID"] = "00100000000941", ["FirmaID"] = "001", ["AktArtKode"] = "REP", ["SMFakArtID"] = "00100000000931" });
        // The employee NewTicket names; its user and depot are what the spare part deposit list
        // and the quality control's MitarbID are checked against.
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000951", ["FirmaID"] = "001", ["BenID"] = "00100000000001", ["DepotID"] = "00100000000961" });
        Row(rx, "MASSEINHEITEN", new() { ["MassID"] = "00100000000971", ["FirmaID"] = "001", ["MassDezimalstellen"] = 2 });
        // The article FILTER, measured in a unit with 2 decimal places, is the one ticket articles
        // and spare parts refer to.
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000981", ["FirmaID"] = "001", ["ArtKode"] = "FILTER", ["MassID"] = "00100000000971" });
        return rx;
    }

    /// <summary>
    /// Posts a ticket with fixed register, customer, employee, state and activity type; the
    /// returned JSON carries ticketId and activityId, since the route also creates an activity.
    /// </summary>
    private static async Task<JsonElement> NewTicket(RxApi rx)
    {
        var response = await rx.Client.PostAsJsonAsync("api/ticket", new
        {
            registerId = "00100000000911", customerId = "00100000000991", employeeId = "00100000000951", description = "Pump leaks",
            stateId = "00100000000921", activityTypeId = "00100000000941", documentdate = "2025-03-05",
        });
        // On failure the assertion message is the response body, which holds the route's error
        // text.
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    private static async Task<JsonElement> Get(RxApi rx, string url)
    {
        var response = await rx.Client.GetAsync(url);
        // The URL is put in front of the body so a failing lookup names the request.
        Assert.True(response.IsSuccessStatusCode, url + ": " + await response.Content.ReadAsStringAsync());
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// Sends any method with a JSON body, which DELETE routes here also read.
    /// </summary>
    private static async Task<string> Send(RxApi rx, HttpMethod method, string url, object body)
    {
        var response = await rx.Client.SendAsync(new HttpRequestMessage(method, url) { Content = JsonContent.Create(body) });
        var text = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, url + ": " + text);
        // Outer quotes are trimmed so a JSON string reply "abc" compares as abc and a boolean
        // reply as "true"; an object reply starts with '{' and is left as it is.
        return text.Trim('"');
    }

    [Fact]
    public async Task Ticket_and_activity_lookups_list_the_companys_registers_states_priorities_and_types()
    {
        using var rx = Service();
        // Unlike NEW, this state is flagged for tickets and activities, and the asserts expect
        // only it in both state lists.
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000922", ["FirmaID"] = "001", ["SMZustandKode"] = "OPEN", ["SMZustandTicket"] = 1, ["SMZustandAktivitaet"] = 1, ["SMZustandStatus"] = 1 });
        Row(rx, "PRIORITAETEN", new() { ["PriorID"] = "00100000000925", ["FirmaID"] = "001", ["PriorKode"] = "HIGH", ["PriorFarbe"] = 255 });

        var registers = await Get(rx, "api/ticket/register");
        var states = await Get(rx, "api/ticket/states");
        // The code filter narrows the priorities to HIGH.
        var priorities = await Get(rx, "api/ticket/priorities?code=HIGH");
        var types = await Get(rx, "api/activity/activitytypes");
        var activityStates = await Get(rx, "api/activity/states");

        Assert.Equal("00100000000911", Assert.Single(registers.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("OPEN", Assert.Single(states.EnumerateArray()).GetProperty("code").GetString());
        Assert.Equal("00100000000925", Assert.Single(priorities.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("REP", Assert.Single(types.EnumerateArray()).GetProperty("code").GetString());
        Assert.Equal("00100000000922", Assert.Single(activityStates.EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Ticket_states_add_the_three_closing_states_when_asked()
    {
        using var rx = Service();

        // With addClosingStates the list holds exactly the three closing states, in this order,
        // and not the seeded NEW state.
        var states = await Get(rx, "api/ticket/states?addClosingStates=true");

        Assert.Equal(["Closing", "ClosingWithVerification", "ClosingWithAFollowupVisit"], states.EnumerateArray().Select(q => q.GetProperty("id").GetString()));
    }

    [Fact]
    public async Task Ticket_reports_are_read_from_the_configuration()
    {
        using var rx = Service();
        // Entries are separated by ';'. "Bericht-Rapporto-Report=R1" yields id R1 with the first
        // '-' part as its code, while the entry "broken", which has no '=', yields no report.
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:SendTicketInfoReports"] = "Bericht-Rapporto-Report=R1;broken";

        var report = Assert.Single((await Get(rx, "api/ticket/reports")).EnumerateArray());

        Assert.Equal(("R1", "Bericht"), (report.GetProperty("id").GetString(), report.GetProperty("code").GetString()));
    }

    [Fact]
    public async Task Ticket_list_activities_and_activity_list_read_the_new_ticket()
    {
        using var rx = Service();
        Query(rx, "UPDATE SMZUSTAENDE SET SMZustandStatus = 50"); // the list holds only created or working tickets
        // The state update above runs first, so the new ticket already has a listed status.
        var ticket = await NewTicket(rx);
        var ticketId = ticket.GetProperty("ticketId").GetString();

        var tickets = await Get(rx, $"api/ticket?id={ticketId}");
        var ticketActivities = await Get(rx, $"api/ticket/activity?ticketId={ticketId}");
        var activities = await Get(rx, $"api/activity?ticketId={ticketId}");

        Assert.Equal("Pump leaks", Assert.Single(tickets.EnumerateArray()).GetProperty("description").GetString());
        // The ticket's own activity appears both in the ticket's activity list and in the activity
        // list filtered by the ticket.
        Assert.Equal(ticket.GetProperty("activityId").GetString(), Assert.Single(ticketActivities.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(ticket.GetProperty("activityId").GetString(), Assert.Single(activities.EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Ticket_patch_sets_state_and_priority_and_refuses_an_unknown_state()
    {
        using var rx = Service();
        Row(rx, "PRIORITAETEN", new() { ["PriorID"] = "00100000000925", ["FirmaID"] = "001", ["PriorKode"] = "HIGH" });
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000922", ["FirmaID"] = "001", ["SMZustandKode"] = "OPEN" });
        var ticketId = (await NewTicket(rx)).GetProperty("ticketId").GetString();

        // A valid state and priority, both seeded above, are set in one patch.
        var patched = await Send(rx, HttpMethod.Patch, "api/ticket", new { id = ticketId, stateId = "00100000000922", priorityId = "00100000000925" });
        // ID 00100000000929 has no SMZUSTAENDE row, so the route refuses the patch.
        var refused = await rx.Client.PatchAsJsonAsync("api/ticket", new { id = ticketId, stateId = "00100000000929" });

        Assert.Equal("true", patched);
        // Both IDs are read back from the ticket row to show the patch was stored.
        Assert.Equal(new object?[] { "00100000000922", "00100000000925" }, Single(rx, "SELECT SMZustandID, PriorID FROM TICKETS WHERE TckID = $1", ticketId));
        Assert.False(refused.IsSuccessStatusCode);
    }

    [Fact]
    public async Task Ticket_article_is_listed_given_a_serial_number_and_deleted()
    {
        using var rx = Service();
        // A serial number of FILTER, which the article patch below can attach.
        Row(rx, "SERIENNUMMERN", new() { ["Snid"] = "00100000000985", ["FirmaID"] = "001", ["ArtID"] = "00100000000981", ["SNSeriennummer"] = "SN-1" });
        var ticketId = (await NewTicket(rx)).GetProperty("ticketId").GetString();
        // The POST replies with the new ticket article's ID.
        var id = await Send(rx, HttpMethod.Post, "api/ticket/article", new { ticketId, articleId = "00100000000981" });

        var listed = Assert.Single((await Get(rx, $"api/ticket/article?ticketId={ticketId}")).EnumerateArray());
        // The patch sets the serial number and writes the location onto the serial number row, as
        // the SNStandort assert shows.
        var patched = await Send(rx, HttpMethod.Patch, "api/ticket/article", new { id, articleId = "00100000000981", serialnumberId = "00100000000985", serialnumberLocation = "cellar" });
        // Read before the delete below removes the row.
        var snid = Single(rx, "SELECT Snid FROM TICKETSARTIKEL WHERE TckArtID = $1", id)[0];
        var deleted = await Send(rx, HttpMethod.Delete, "api/ticket/article", new { id });

        Assert.Equal((id, "FILTER"), (listed.GetProperty("id").GetString(), listed.GetProperty("articleCode").GetString()));
        Assert.Equal(("true", "00100000000985"), (patched, snid));
        Assert.Equal("cellar", Single(rx, "SELECT SNStandort FROM SERIENNUMMERN")[0]);
        Assert.Equal("true", deleted);
        Assert.Empty(Query(rx, "SELECT 1 FROM TICKETSARTIKEL"));
    }

    [Fact]
    public async Task Ticket_article_patch_refuses_without_a_serial_number()
    {
        using var rx = Service();
        var ticketId = (await NewTicket(rx)).GetProperty("ticketId").GetString();
        var id = await Send(rx, HttpMethod.Post, "api/ticket/article", new { ticketId, articleId = "00100000000981" });

        // No serialnumberId is sent, so the patch is refused with the message asserted below.
        var response = await rx.Client.PatchAsJsonAsync("api/ticket/article", new { id, articleId = "00100000000981" });

        Assert.False(response.IsSuccessStatusCode);
        Assert.Contains("Serial number must be transferred", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Activity_patch_sets_the_technical_text_and_allocation_hands_activities_to_an_employee()
    {
        using var rx = Service();
        // These settings are set before any request. The activity patches read the allocation and
        // closing state IDs and the ticket completion ID from them.
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:IosApiUrl"] = "";
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:StateId_ActivityAllocation"] = "00100000000923";
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:StateId_ActivityClosing"] = "00100000000924";
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:StateId_TicketCompleted"] = "00100000000925";
        // The closing state is seeded with status Done, so closing the ticket's only activity
        // completes the ticket.
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000924", ["FirmaID"] = "001", ["SMZustandKode"] = "DONE", ["SMZustandStatus"] = (int)CYNOVIK.MasterData.BL.Common.Enums.SMState.Done });
        // A second employee to hand the activity to.
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000952", ["FirmaID"] = "001" });
        var activityId = (await NewTicket(rx)).GetProperty("activityId").GetString();

        // The activity patch replies with the activity's ID, not with true.
        var patched = await Send(rx, HttpMethod.Patch, "api/activity", new { id = activityId, technicalDescription = "Seal replaced" });
        var text = Single(rx, "SELECT AktTechnischenText FROM AKTIVITAETEN WHERE AktID = $1", activityId)[0];
        // Allocation takes a list of activity IDs and sets each one's employee and the configured
        // allocation state.
        var allocated = await Send(rx, HttpMethod.Patch, "api/activity/allocation", new { ids = new[] { activityId }, employeeId = "00100000000952" });

        Assert.Equal(activityId, patched);
        // Contains is used because the stored technical text may hold more than the sent words.
        Assert.Contains("Seal replaced", (string?)text);
        Assert.Equal("true", allocated);
        Assert.Equal(new object?[] { "00100000000952", "00100000000923" }, Single(rx, "SELECT MitArbID, SMZustandID FROM AKTIVITAETEN WHERE AktID = $1", activityId));
        // its only activity closed (a Done state), the ticket is completed
        await Send(rx, HttpMethod.Patch, "api/activity", new { id = activityId, state = "Closing" });
        // The ticket now has the configured completion state, although no SMZUSTAENDE row exists
        // for that ID.
        Assert.Equal("00100000000925", Single(rx, "SELECT SMZustandID FROM TICKETS")[0]);
        // the program's own output (not only the tests') brings the request builder of AddRefitClient<IIosApi>()
        Assert.Contains("\"Refit.Reflection/", File.ReadAllText(Path.ChangeExtension(typeof(CYNOVIK.RxPlusService.Api.Startup).Assembly.Location, ".deps.json")));
    }

    [Fact]
    public async Task Activity_spare_parts_are_listed_patched_and_deleted()
    {
        using var rx = Service();
        // A main currency for the company, seeded before any spare part is posted.
        Row(rx, "WAEHRUNGEN", new() { ["WaehrID"] = "00100000000991", ["FirmaID"] = "001", ["WaehrHauptWaehrung"] = 1 });
        var activityId = (await NewTicket(rx)).GetProperty("activityId").GetString();
        // Direction 0 with quantity 2.5; the reply is the spare part's ID.
        var id = await Send(rx, HttpMethod.Post, "api/activity/sparepart", new { activityId, articleId = "00100000000981", quantity = 2.5, direction = 0, date = "2025-03-05", description = "seal" });

        var listed = Assert.Single((await Get(rx, $"api/activity/sparepart?activityId={activityId}")).EnumerateArray());
        var patched = await Send(rx, HttpMethod.Patch, "api/activity/sparepart", new { id, description = "spare seal", quantity = 4 });
        // Text and quantity are read before the delete removes the row.
        var part = Single(rx, "SELECT AktErsatzText, AktErsatzMenge FROM AKTERSATZTEILE WHERE AktErsatzID = $1", id);
        var deleted = await Send(rx, HttpMethod.Delete, "api/activity/sparepart", new { id });

        Assert.Equal((id, "seal"), (listed.GetProperty("id").GetString(), listed.GetProperty("description").GetString()));
        Assert.Equal(id, patched);
        Assert.Contains("spare seal", (string?)part[0]);
        // SQLite returns the REAL quantity as a double, so 4 comes back as 4.0.
        Assert.Equal(4.0, part[1]);
        Assert.Equal("true", deleted);
        Assert.Empty(Query(rx, "SELECT 1 FROM AKTERSATZTEILE"));

        // outgoing: the stock check is of the article found by its code (10 in the user's depot CAR, as the ERP holds it), and of
        // the quantity added; each booking moves the stock sums, and a part removed and booked anew counts once
        Row(rx, "DEPOTS", new() { ["DepotID"] = "00100000000961", ["FirmaID"] = "001", ["DepotKode"] = "CAR" });
        // Only the ID and company are given; the string "EN " is stored exactly as written.
        Row(rx, "SPRACHEN", new() { ["SprID"] = "EN ", ["FirmaID"] = "001" });
        // Every article is set to track stock movements and to need no serial number, so outgoing
        // parts are booked against the stock sums.
        Query(rx, "UPDATE ARTIKEL SET ArtLagerBewegung = 1, ArtSeriennummer = 0");
        // Ten units of FILTER come in to depot 961, the employee's depot, for year 2025.
        Row(rx, "ARTIKELLAGERSUMMEN", new() { ["ArtLagerID"] = "00100000000991", ["FirmaID"] = "001", ["ArtID"] = "00100000000981", ["DepotID"] = "00100000000961",
            ["ArtLagerBJahr"] = "2025", ["ArtLagerEingangMenge"] = 10 });
        // The first outgoing booking finds the article by its code, and its ID is kept for the
        // delete further down.
        var first = await Send(rx, HttpMethod.Post, "api/activity/sparepart", new { activityId, articlecode = "FILTER", quantity = 3, direction = 1, date = "2025-03-05" });
        // Together with the first booking, 3 + 3 + 4 = 10 units go out.
        foreach (var quantity in new[] { 3, 4 })
        {
            await Send(rx, HttpMethod.Post, "api/activity/sparepart", new { activityId, articleId = "00100000000981", quantity, direction = 1, date = "2025-03-05" });
        }
        // 10 in minus 10 out leaves 0 in the stock view.
        Assert.Equal(0.0, Single(rx, "SELECT SUM(Artlagereingangmenge - Artlagerausgangmenge) FROM VIEWARTIKELLAGERSUMMEN_INFO WHERE Artid = '00100000000981'")[0]);
        // With nothing left, the in-stock article list is empty.
        Assert.Empty((await Get(rx, "api/article/sparepart?inStock=true")).EnumerateArray());
        // Thirty more units cannot be taken from a stock of 0, so the request fails and its text
        // goes to PROTOKOLL.
        var byCode = await rx.Client.PostAsJsonAsync("api/activity/sparepart", new { activityId, articlecode = "FILTER", quantity = 30, direction = 1, date = "2025-03-05" });
        Assert.False(byCode.IsSuccessStatusCode);
        Assert.Contains("Article 00100000000981 not availability. Only 0.0 of 30", (string?)Single(rx, "SELECT group_concat(Prottext) FROM PROTOKOLL")[0]);
        // Removing the first booking of 3 and booking 2 gives 10 − (3 + 4 + 2) = 1, so the removed
        // booking no longer counts.
        await Send(rx, HttpMethod.Delete, "api/activity/sparepart", new { id = first });
        await Send(rx, HttpMethod.Post, "api/activity/sparepart", new { activityId, articleId = "00100000000981", quantity = 2, direction = 1, date = "2025-03-05" });
        Assert.Equal(1.0, Assert.Single((await Get(rx, "api/article/sparepart?inStock=true")).EnumerateArray()).GetProperty("stockQuantity").GetDouble());
        // A second article that needs a serial number; its lot LOT-1 holds 10 units in the same
        // depot.
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000982", ["FirmaID"] = "001", ["ArtKode"] = "SEAL", ["MassID"] = "00100000000971", ["ArtSeriennummer"] = 1, ["ArtSNProduktionsNr"] = 1 });
        Row(rx, "SERIENNUMMERN", new() { ["Snid"] = "00100000000987", ["FirmaID"] = "001", ["ArtID"] = "00100000000982", ["SNSeriennummer"] = "LOT-1" });
        Row(rx, "SERIENNUMMERNSUMMEN", new() { ["SNSumID"] = "00100000000988", ["FirmaID"] = "001", ["Snid"] = "00100000000987", ["DepotID"] = "00100000000961", ["SNSumEingangMenge"] = 10 });
        // Four units go out by serial number alone, with no article ID or code.
        var outgoing = await Send(rx, HttpMethod.Post, "api/activity/sparepart", new { activityId, serialnumberId = "00100000000987", quantity = 4, direction = 1, date = "2025-03-05" });
        // Raising the quantity from 4 to 40 adds 36, which the message compares with the 10 in
        // stock.
        var raised = await rx.Client.PatchAsJsonAsync("api/activity/sparepart", new { id = outgoing, quantity = 40 });
        Assert.Contains("Only 10 of 36 in stock", await raised.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Spare_part_deposits_are_the_users_depot()
    {
        using var rx = Service();
        // Two depots exist, but only 961 is the employee's depot.
        Row(rx, "DEPOTS", new() { ["DepotID"] = "00100000000961", ["FirmaID"] = "001", ["DepotKode"] = "CAR" });
        Row(rx, "DEPOTS", new() { ["DepotID"] = "00100000000962", ["FirmaID"] = "001", ["DepotKode"] = "HQ" });

        // The list holds one depot, the one of the requesting user's employee.
        var deposit = Assert.Single((await Get(rx, "api/activity/sparepartdeposit")).EnumerateArray());

        Assert.Equal("00100000000961", deposit.GetProperty("id").GetString());
    }

    [Fact]
    public async Task Activity_emails_and_send_info_of_ticket_and_activity()
    {
        using var rx = Service();
        // An address with an e-mail that the update below links to every employee, so the
        // activity's employee has it.
        Row(rx, "ADRESSEN", new() { ["AdrID"] = "00100000000993", ["FirmaID"] = "001", ["AdrBezeichnung"] = "Max", ["AdrEMail"] = "max@example.com" });
        Query(rx, "UPDATE MITARBEITER SET AdrID = '00100000000993', MitArbVorname = 'Max'");
        var ticket = await NewTicket(rx);
        var activityId = ticket.GetProperty("activityId").GetString();

        // The reply is an object whose emails array holds the address.
        var emails = await Get(rx, $"api/activity/emails?activityId={activityId}");
        // Send-info for the activity to one given address.
        var activityInfo = await Send(rx, HttpMethod.Post, "api/activity/sendinfo", new { activityId, emails = new[] { "boss@example.com" } });
        // Send-info for the ticket with report R1; its reply must not be empty.
        var ticketInfo = await Send(rx, HttpMethod.Post, "api/ticket/sendinfo", new { ticketId = ticket.GetProperty("ticketId").GetString(), reportId = "R1" });

        Assert.Equal("max@example.com", Assert.Single(emails.GetProperty("emails").EnumerateArray()).GetProperty("email").GetString());
        Assert.Equal("true", activityInfo);
        Assert.NotEmpty(ticketInfo);
        // The two send-info calls leave two JOBEXECPARAMETER rows.
        Assert.Equal(2, Query(rx, "SELECT JobPrmWert2 FROM JOBEXECPARAMETER").Count);
    }

    [Fact]
    public async Task Quality_control_of_an_activity_is_posted_read_patched_and_deleted()
    {
        using var rx = Service();
        // The register that quality controls are written to, set before the POST and seeded just
        // below.
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:RegisterId_QualityControl"] = "00100000000913";
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000913", ["FirmaID"] = "001", ["RegKode"] = "QK" });
        Row(rx, "SERIENNUMMERN", new() { ["Snid"] = "00100000000985", ["FirmaID"] = "001", ["ArtID"] = "00100000000981", ["SNSeriennummer"] = "SN-1" });
        // A German text for FILTER, seeded before any quality control is read.
        Row(rx, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000986", ["FirmaID"] = "001", ["ArtID"] = "00100000000981", ["ArtTxtNummer"] = 1, ["SprID"] = "DE", ["ArtTxtText"] = "Filter" });
        // The year is extended to 2999 before any quality control is posted.
        Query(rx, "UPDATE JAHRE SET JahrDatumEnde = '2999-12-31 00:00:00'");
        var ticket = await NewTicket(rx);
        var activityId = ticket.GetProperty("activityId").GetString();
        // the list holds the ticket's articles with a serial number
        Row(rx, "TICKETSARTIKEL", new() { ["TckArtID"] = "00100000000987", ["FirmaID"] = "001", ["TckID"] = ticket.GetProperty("ticketId").GetString()!, ["ArtID"] = "00100000000981", ["Snid"] = "00100000000985" });
        // a number characteristic (FeldTyp 2) for the activity's maintenance type
        Query(rx, "UPDATE AKTIVITAETEN SET KlaidWartungstyp = '00100000000701'");
        // Field type 2, which the list reports as "Decimal".
        Row(rx, "QUALITAETSMERKMALE", new() { ["QualMerkID"] = "00100000000711", ["FirmaID"] = "001", ["QualmerkKode"] = "PRESSURE", ["QualmerkFeldTyp"] = 2 });
        // The group links the characteristic to classification 00100000000701, the maintenance
        // type set on the activity just above.
        Row(rx, "QUALITAETSMERKMALEGRUPPEN", new() { ["QualMerkGrpID"] = "00100000000721", ["FirmaID"] = "001", ["KlaID"] = "00100000000701", ["QualMerkID"] = "00100000000711" });

        // Only the activity and serial number are sent. The written row also gets the serial
        // number's article and the ticket's employee, 00100000000951.
        var id = await Send(rx, HttpMethod.Post, "api/qualitycontrol", new { activityId, serialnumberId = "00100000000985" });
        var written = Single(rx, "SELECT AktID, Snid, ArtID, MitarbID FROM QUALITAETSKONTROLLEN WHERE QkID = $1", id);
        var listed = await Get(rx, $"api/qualitycontrol?activityId={activityId}");
        // The ticket article lookup takes activityIds and must reply with a JSON array.
        var ticketArticle = await Get(rx, $"api/qualitycontrol/ticketarticle?activityIds={activityId}");
        var patched = await Send(rx, HttpMethod.Patch, "api/qualitycontrol", new { id });
        // The delete body carries the ID and an empty values array.
        var deleted = await Send(rx, HttpMethod.Delete, "api/qualitycontrol", new { id, values = Array.Empty<object>() });

        Assert.Equal(new object?[] { activityId, "00100000000985", "00100000000981", "00100000000951" }, written);
        Assert.Equal("Decimal", Assert.Single(Assert.Single(listed.EnumerateArray()).GetProperty("characteristics").EnumerateArray()).GetProperty("qualityCharacteristicFieldTyp").GetString());
        Assert.Equal(JsonValueKind.Array, ticketArticle.ValueKind);
        Assert.Equal(id, patched);
        Assert.Equal("true", deleted);
        Assert.Empty(Query(rx, "SELECT 1 FROM QUALITAETSKONTROLLEN"));

        // a yes/no characteristic sent without a value is stored as no
        Row(rx, "QUALITAETSMERKMALE", new() { ["QualMerkID"] = "00100000000712", ["FirmaID"] = "001", ["QualmerkKode"] = "SEALED", ["QualmerkFeldTyp"] = 3 });
        // The characteristic with field type 3 gets a value of null.
        var second = await Send(rx, HttpMethod.Post, "api/qualitycontrol",
            new { activityId, serialnumberId = "00100000000985", values = new[] { new { qualityCharacteristicId = "00100000000712", value = (string?)null } } });
        // SQLite returns the stored integer as a long, so "no" reads back as 0L.
        Assert.Equal(new object?[] { 0L }, Single(rx, "SELECT QKWerteIstLogisch FROM QUALITAETSKWERTE WHERE QkID = $1", second));
    }

    [Fact]
    public async Task Employees_teams_and_grafic_of_the_company()
    {
        using var rx = Service();
        // A team of company 001, the only one the teams route lists.
        Row(rx, "TEAMS", new() { ["TeamID"] = "00100000000955", ["FirmaID"] = "001", ["TeamKode"] = "EAST" });

        // Sets code, first and last name of the base employee so the searches below can match it.
        Query(rx, "UPDATE MITARBEITER SET MitArbKode = 'BERGER', MitArbVorname = 'Anna', MitArbNachname = 'Berger' WHERE MitArbID = '00100000000951'");
        var employees = await Get(rx, "api/employee?id=00100000000951");
        // The lower-case fragments each sit inside the code, first and last name set above, so
        // matching is by part and ignores case.
        var byParts = await Get(rx, "api/employee?code=berg&firstName=ann&lastName=erge");
        var teams = await Get(rx, "api/employee/teams");
        // GetAsync is used directly, because the asserted reply is 204 No Content and has no JSON
        // to read.
        var grafic = await rx.Client.GetAsync("api/employee/grafic?employeeId=00100000000951");

        Assert.Equal("00100000000951", Assert.Single(employees.EnumerateArray()).GetProperty("id").GetString());
        // code, first and last name are found by a part of them
        Assert.Equal("00100000000951", Assert.Single(byParts.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("00100000000955", Assert.Single(teams.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(System.Net.HttpStatusCode.NoContent, grafic.StatusCode);
    }

    [Fact]
    public async Task Travel_time_is_read_and_patched()
    {
        using var rx = Service();
        // The time type that travel times are written with.
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:EmployeeTimeTypeIdTravelTime"] = "00100000000999";
        var today = DateTime.Today.ToString("yyyy-MM-dd");
        // Today's date and only a start of 8 h (28800 s) leave the time without an end, and the
        // read below reports it as open.
        var id = await Send(rx, HttpMethod.Post, "api/employee/traveltime", new { employeeId = "00100000000951", date = today, from = 8 * 3600 });

        var open = await Get(rx, "api/employee/traveltime?employeeId=00100000000951");
        // An end of 9 h (32400 s) closes the time.
        var patched = await Send(rx, HttpMethod.Patch, "api/employee/traveltime", new { id, until = 9 * 3600 });

        Assert.Equal((id, true), (open.GetProperty("id").GetString(), open.GetProperty("openTime").GetBoolean()));
        Assert.Equal(id, patched);
        // The duration is stored in minutes: (32400 − 28800) / 60 = 60.
        Assert.Equal(new object?[] { 28800L, 32400L, 60.0 }, Single(rx, "SELECT MitArbZeitStartZeit, MitArbZeitEndeZeit, MitArbZeitDauer FROM MITARBEITERZEITEN WHERE MitArbZeitID = $1", id));

        // an end at midnight (a full day, 86400 s) keeps its day part
        Assert.Equal(id, await Send(rx, HttpMethod.Patch, "api/employee/traveltime", new { id, until = 86400 }));
        // An end of 86400 s stays 86400 and does not wrap to 0, giving (86400 − 28800) / 60 = 960
        // minutes.
        Assert.Equal(new object?[] { 28800L, 86400L, 960.0 }, Single(rx, "SELECT MitArbZeitStartZeit, MitArbZeitEndeZeit, MitArbZeitDauer FROM MITARBEITERZEITEN WHERE MitArbZeitID = $1", id));
    }

    [Fact]
    public async Task Planning_time_is_posted_read_patched_and_deleted()
    {
        using var rx = Service();
        var ticket = await NewTicket(rx);

        // This POST replies with a JSON object, which is parsed again from Send's text.
        var posted = JsonSerializer.Deserialize<JsonElement>(await Send(rx, HttpMethod.Post, "api/employee/planningtime", new
        {
            ticketId = ticket.GetProperty("ticketId").GetString(), activityId = ticket.GetProperty("activityId").GetString(), employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600, until = 9 * 3600,
        }));
        var id = posted.GetProperty("id").GetString();
        var listed = await Get(rx, "api/employee/planningtime?employeeId=00100000000951");
        // The patch replies with the changed planning time, whose until is 36000 s.
        var patched = JsonSerializer.Deserialize<JsonElement>(await Send(rx, HttpMethod.Patch, "api/employee/planningtime", new { id, until = 10 * 3600 }));
        var deleted = await Send(rx, HttpMethod.Delete, "api/employee/planningtime", new { id });

        Assert.Equal(id, Assert.Single(listed.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(10 * 3600, patched.GetProperty("until").GetDouble());
        Assert.Equal("true", deleted);
        Assert.Empty(Query(rx, "SELECT 1 FROM SMPLANZEITEN"));

        // a planning time of another company is neither changed nor deleted
        Row(rx, "SMPLANZEITEN", new() { ["SMPlanID"] = "00200000000901", ["FirmaID"] = "002", ["MitArbID"] = "00200000000951", ["SMPlanDatum"] = "2025-03-05 00:00:00", ["SMPlanZeitVon"] = 8 * 3600, ["SMPlanZeitBis"] = 9 * 3600 });
        // Both requests name the other company's row and must fail.
        var foreignPatch = await rx.Client.PatchAsJsonAsync("api/employee/planningtime", new { id = "00200000000901", until = 10 * 3600 });
        var foreignDelete = await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/employee/planningtime") { Content = JsonContent.Create(new { id = "00200000000901" }) });
        Assert.False(foreignPatch.IsSuccessStatusCode);
        Assert.False(foreignDelete.IsSuccessStatusCode);
        // The end stays 9 h (32400 s); Convert is used because SQLite returns the value as a long.
        Assert.Equal(9 * 3600, Convert.ToInt32(Single(rx, "SELECT SMPlanZeitBis FROM SMPLANZEITEN WHERE SMPlanID = '00200000000901'")[0]));
    }

    /// <summary>
    /// Adds a row as sqlite3 would, the table's other NOT NULL columns 0.
    /// </summary>
    private static void Row(RxApi rx, string table, Dictionary<string, object> values)
    {
        // Finds the columns that are NOT NULL, have no default and are not in the primary key;
        // these would fail the insert if left out.
        foreach (var column in Query(rx, "SELECT name FROM pragma_table_info($1) WHERE \"notnull\" = 1 AND dflt_value IS NULL AND pk = 0", table))
        {
            // TryAdd fills such a column with 0 only when the caller gave no value for it.
            values.TryAdd((string)column[0]!, 0);
        }
        // Keys and Values enumerate in the same order, so $i binds the i-th column; for keys A and
        // B the text is INSERT INTO T (A, B) VALUES ($1, $2).
        Query(rx, $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + (i + 1)))})", [.. values.Values]);
    }

    /// <summary>
    /// Fails unless the query returns exactly one row, and returns that row's values.
    /// </summary>
    private static object?[] Single(RxApi rx, string sql, params object?[] values) => Assert.Single(Query(rx, sql, values));

    private static List<object?[]> Query(RxApi rx, string sql, params object?[] values)
    {
        // Each call opens its own connection to the program's database with foreign keys off, so
        // seeded rows need no parent rows.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(rx.Program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            // Parameters are named $1, $2, … in argument order, and a null argument is bound as
            // DBNull.
            command.Parameters.AddWithValue("$" + (i + 1), values[i] ?? DBNull.Value);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            // Each row becomes an array of its column values, with DBNull turned into null; the
            // SQLite provider returns integers as long and REAL values as double.
            rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray());
        }
        return rows;
    }
}
