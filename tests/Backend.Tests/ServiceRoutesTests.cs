/*
 * Drives the RxPlusService HTTP routes end to end against a seeded SQLite file. Each test builds a
 * fresh RxApi, seeds master data rows straight into its RADIX.db, calls routes through its
 * authenticated client, then reads the written rows back with raw SQL. The Row, Query and Single
 * helpers open their own connection to that file with foreign keys off, so seeded rows may
 * reference ids that no table holds. NewTicket is the usual first call, since activities, times,
 * spare parts and meter readings hang off the ticket and activity it creates. Integer columns read
 * back as long and real columns as double, hence the types of the expected values.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;

namespace Backend.Tests;

/// <summary>
/// RxPlusService routes of tickets, activities, activity times, spare parts, meter readings and
/// employee times (RxApi), on the stand-in server's service packages: the rows a route writes
/// through the package routines are read back from the tables.
/// </summary>
public class ServiceRoutesTests
{
    /// <summary>
    /// Year, ticket and activity registers, state, invoice type, activity type, employee (with
    /// depot) and an article, as the service routes need them.
    /// </summary>
    private static RxApi Service()
    {
        // The ticket register links to the activity register through RegVerbundeneRegID. The
        // activity type points at an invoice type whose two billing flags are 1, and the employee
        // carries depot 961; the tests below expect these values in the rows the routes write.
        var rx = new RxApi();
        // The year range is wide, so every document date the tests send falls inside it.
        Row(rx, "JAHRE", new() { ["JahrID"] = "00100000000901", ["FirmaID"] = "001", ["JahrTyp"] = 1, ["JahrKode"] = "2025", ["JahrDatumBeginn"] = "2000-01-01 00:00:00", ["JahrDatumEnde"] = "2099-12-31 00:00:00" });
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000911", ["FirmaID"] = "001", ["RegKode"] = "TCK", ["RegVerbundeneRegID"] = "00100000000912" });
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000912", ["FirmaID"] = "001", ["RegKode"] = "AKT" });
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000921", ["FirmaID"] = "001", ["SMZustandKode"] = "NEW" });
        Row(rx, "SMFAKTURIERARTEN", new() { ["SMFakArtID"] = "00100000000931", ["FirmaID"] = "001", ["SMFakArtKode"] = "INV", ["SMFakArtFakturieren"] = 1, ["SMFakArtFakturierenTeile"] = 1 });
        Row(rx, "AKTIVITAETENARTEN", new() { ["AktArtID"] = "00100000000941", ["FirmaID"] = "001", ["AktArtKode"] = "REP", ["SMFakArtID"] = "00100000000931" });
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000951", ["FirmaID"] = "001", ["BenID"] = "00100000000001", ["DepotID"] = "00100000000961" });
        Row(rx, "MASSEINHEITEN", new() { ["MassID"] = "00100000000971", ["FirmaID"] = "001", ["MassDezimalstellen"] = 2 });
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000981", ["FirmaID"] = "001", ["ArtKode"] = "FILTER", ["MassID"] = "00100000000971" });
        return rx;
    }

    private static async Task<JsonElement> NewTicket(RxApi rx)
    {
        // The JSON answer carries at least ticketId, documentId and activityId, which the tests
        // read back.
        var response = await rx.Client.PostAsJsonAsync("api/ticket", new
        {
            registerId = "00100000000911", customerId = "00100000000991", employeeId = "00100000000951", description = "Pump leaks",
            stateId = "00100000000921", activityTypeId = "00100000000941", documentdate = "2025-03-05",
        });
        // The response body is the assertion message, so a failing route shows its own error text.
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    [Fact]
    public async Task Ticket_post_creates_the_ticket_with_its_document_and_first_activity()
    {
        using var rx = Service();

        var ticket = await NewTicket(rx);
        var second = await NewTicket(rx);

        // One join checks that ticket, document and first activity were written together: number
        // 1, year code, description, customer on the document, activity number 1, and the activity
        // type, invoice type and employee carried into the activity.
        var row = Single(rx, "SELECT t.TckNummer, t.TckKJahr, t.TckBeschreibung, d.KunID, a.AktNummer, a.AktArtID, a.SMFakArtID, a.MitArbID FROM TICKETS t JOIN DOKUMENTE d ON d.DokID = t.DokID JOIN AKTIVITAETEN a ON a.TckID = t.TckID WHERE t.TckID = $1",
            ticket.GetProperty("ticketId").GetString());
        Assert.Equal(ticket.GetProperty("documentId").GetString(), Single(rx, "SELECT DokID FROM TICKETS WHERE TckID = $1", ticket.GetProperty("ticketId").GetString())[0]);
        Assert.Equal(new object?[] { 1L, "2025", "Pump leaks", "00100000000991", 1L, "00100000000941", "00100000000931", "00100000000951" }, row);
        // The second ticket gets number 2, so numbering counts up from the first.
        Assert.Equal(2L, Single(rx, "SELECT TckNummer FROM TICKETS WHERE TckID = $1", second.GetProperty("ticketId").GetString())[0]);
    }

    [Fact]
    public async Task Activity_post_adds_the_next_activity_to_the_ticket()
    {
        using var rx = Service();
        var ticket = await NewTicket(rx);

        var response = await rx.Client.PostAsJsonAsync("api/activity", new
        {
            ticketId = ticket.GetProperty("ticketId").GetString(), employeeId = "00100000000951", stateId = "00100000000921",
            activityTypeId = "00100000000941", invoiceTypeId = "00100000000931", date = "2025-03-06",
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        // The create route answers with the new activity's id as a JSON string.
        var id = await Id(response);

        // The new activity takes register 912, linked from the ticket register, and number 2,
        // following the activity created with the ticket.
        Assert.Equal(new object?[] { ticket.GetProperty("ticketId").GetString(), "00100000000912", 2L, "00100000000921" },
            Single(rx, "SELECT TckID, AktRegID, AktNummer, SMZustandID FROM AKTIVITAETEN WHERE AktID = $1", id));
    }

    [Fact]
    public async Task Spare_part_price_is_the_valid_price_for_the_ticket_customer_per_unit_less_its_discount()
    {
        using var rx = Service();
        // The customer's currency and price key are what select the price row below.
        Row(rx, "KUNDEN", new() { ["KunID"] = "00100000000991", ["FirmaID"] = "001", ["WaehrID"] = "00100000000992", ["PreisSchlID"] = "00100000000993" });
        // Amount 25 per price unit 10 is 2.50 per unit, and a discount of 20 percent takes 0.50
        // off, giving the expected 2.00.
        Row(rx, "PREISE", new()
        {
            ["PreisID"] = "00100000000994", ["FirmaID"] = "001", ["ArtID"] = "00100000000981", ["WaehrID"] = "00100000000992", ["PreisSchlID"] = "00100000000993",
            ["PreisEbene"] = 1, ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2099-12-31 00:00:00",
            ["PreisBetrag"] = 25, ["PreisPreisEinheit"] = 10, ["PreisRabatt1"] = 20,
        });
        var ticket = await NewTicket(rx);
        // The activity id is read from the table here rather than from the ticket response.
        var activityId = Single(rx, "SELECT AktID FROM AKTIVITAETEN WHERE TckID = $1", ticket.GetProperty("ticketId").GetString())[0];

        var price = await rx.Client.GetFromJsonAsync<decimal>($"api/activity/sparepartprice?activityId={activityId}&articleId=00100000000981");

        Assert.Equal(2.00m, price);
    }

    [Fact]
    public async Task Activity_time_is_started_stopped_and_deleted()
    {
        using var rx = Service();
        // no IOS server: the times are booked on the server's own tables
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:IosApiUrl"] = "";
        var activityId = (await NewTicket(rx)).GetProperty("activityId").GetString();

        // Posting only a start opens a time; from and until are seconds since midnight, so 8 *
        // 3600 = 28800 is 8:00.
        var start = await rx.Client.PostAsJsonAsync("api/activity/time", new { activityId, employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600 });
        Assert.True(start.IsSuccessStatusCode, await start.Content.ReadAsStringAsync());
        var open = Assert.Single((await rx.Client.GetFromJsonAsync<JsonElement>($"api/activity/time?activityId={activityId}")).EnumerateArray());
        var id = open.GetProperty("id").GetString();
        // Closing 8:00 to 10:30 (28800 to 37800 seconds) spans 9000 seconds, stored as 150 minutes
        // and shown as 8:00-10:30; the billing row copies the duration and takes invoice type 931
        // with its billing flag 1.
        var stop = await rx.Client.PatchAsJsonAsync("api/activity/time", new { id, period = 1, from = 8 * 3600, until = 10 * 3600 + 30 * 60 });
        Assert.True(stop.IsSuccessStatusCode, await stop.Content.ReadAsStringAsync());
        var closed = Single(rx, "SELECT z.AktZeitZeitRaum, z.AktZeitDauer, f.AktZeitFaktDauer, f.SMFakArtID, f.AktZeitFaktFakturieren FROM AKTZEITEN z JOIN AKTZEITENFAKTURIERUNG f ON f.AktZeitID = z.AktZeitID WHERE z.AktZeitID = $1", id);
        // HttpClient has no DELETE helper that sends a body, so the request is built by hand with
        // the id and period as JSON.
        var delete = await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/activity/time") { Content = JsonContent.Create(new { id, period = 1 }) });

        Assert.True(open.GetProperty("openTime").GetBoolean());
        Assert.Equal(8 * 3600, open.GetProperty("from").GetInt32());
        Assert.Equal(new object?[] { "8:00-10:30", 150.0, 150.0, "00100000000931", 1L }, closed);
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());
        Assert.Equal(0L, Single(rx, "SELECT COUNT(*) FROM AKTZEITEN")[0]);

        // with the README's RxPlusService:IosApiUrl the IOS stand-in, on the same database, books them
        using var ios = new WebApplicationFactory<IosApi.IosAuthenticateKey>().WithWebHostBuilder(b => b.UseSetting("OracleDbSettings:Hostname", rx.Program.Folder));
        // A derived host of the same program in which every HttpClient gets the second host's
        // in-memory handler as primary handler, so its outgoing calls never leave the process.
        var client = rx.Program.WithWebHostBuilder(b => b.ConfigureTestServices(services => services.ConfigureAll<HttpClientFactoryOptions>(options =>
            options.HttpMessageHandlerBuilderActions.Add(handler => handler.PrimaryHandler = ios.Server.CreateHandler())))).CreateClient();
        // Copying the authorization header lets the new client act as the same user as rx.Client.
        client.DefaultRequestHeaders.Authorization = rx.Client.DefaultRequestHeaders.Authorization;
        // Single also asserts there is exactly one AKTZEITEN row, so each stop or patch must
        // change the started row rather than add another.
        string?[] Time() => Single(rx, "SELECT AktZeitZeitRaum, AktZeitDauer FROM AKTZEITEN").Select(Convert.ToString).ToArray();
        // Responses in this part go unchecked; the asserts at the end judge the listing and the
        // rows instead.
        await client.PostAsJsonAsync("api/activity/time", new { activityId, employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600 });
        var started = Assert.Single((await client.GetFromJsonAsync<JsonElement>($"api/activity/time?activityId={activityId}&openTime=true")).EnumerateArray());
        // Posting again with the same start plus an until closes the open time: 8:00-10:00, 120
        // minutes.
        await client.PostAsJsonAsync("api/activity/time", new { activityId, employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600, until = 10 * 3600 });
        var stopped = Time();
        // Patching by id moves the end to 11:00 (39600 seconds), giving 180 minutes.
        await client.PatchAsJsonAsync("api/activity/time", new { id = started.GetProperty("id").GetString(), from = 8 * 3600, until = 11 * 3600 });
        var patched = Time();
        await client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/activity/time") { Content = JsonContent.Create(new { id = started.GetProperty("id").GetString(), period = 1 }) });
        // The activity id here belongs to no seeded activity, and the final count of 0 shows this
        // post left no row.
        await client.PostAsJsonAsync("api/activity/time", new { activityId = "00100000000000", employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600 });

        Assert.True(started.GetProperty("openTime").GetBoolean());
        Assert.Equal(new[] { "8:00-10:00", "120" }, stopped);
        Assert.Equal(new[] { "8:00-11:00", "180" }, patched);
        Assert.Equal(0L, Single(rx, "SELECT COUNT(*) FROM AKTZEITEN")[0]);
    }

    [Fact]
    public async Task Spare_part_on_an_activity_is_booked_into_the_employees_depot()
    {
        using var rx = Service();
        var activityId = (await NewTicket(rx)).GetProperty("activityId").GetString();

        // Quantity 2.5 in direction 0 becomes one stock movement in the employee's depot 961 with
        // sign 1; the spare part row takes position 1, the billing flag 1 and invoice type 931.
        var response = await rx.Client.PostAsJsonAsync("api/activity/sparepart", new { activityId, articleId = "00100000000981", quantity = 2.5, direction = 0, date = "2025-03-05" });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var id = await Id(response);

        Assert.Equal(new object?[] { "00100000000981", 2.5, "00100000000961", "00100000000931", 1L, 1L, "00100000000961", 2.5, 1L },
            Single(rx, """
                SELECT e.ArtID, e.AktErsatzMenge, e.DepotID, e.SMFakArtID, e.AktErsatzPosition, e.AktErsatzFakturieren, l.DepotID, l.LagerBewMenge, l.LagerBewVorzeichen
                FROM AKTERSATZTEILE e JOIN LAGERBEWEGUNGEN l ON l.LagerBewID = e.LagerBewID WHERE e.AktErsatzID = $1
                """, id));
    }

    [Fact]
    public async Task Ticket_article_post_adds_the_article_to_the_ticket()
    {
        using var rx = Service();
        var ticketId = (await NewTicket(rx)).GetProperty("ticketId").GetString();

        // The ticket has no articles yet, so this one takes position 1.
        var response = await rx.Client.PostAsJsonAsync("api/ticket/article", new { ticketId, articleId = "00100000000981" });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var id = await Id(response);

        Assert.Equal(new object?[] { ticketId, "00100000000981", 1L }, Single(rx, "SELECT TckID, ArtID, TckArtPosition FROM TICKETSARTIKEL WHERE TckArtID = $1", id));
    }

    [Fact]
    public async Task Serialnumber_counter_patch_records_a_meter_reading_of_the_activity()
    {
        using var rx = Service();
        var ticket = await NewTicket(rx);
        // The counter row is seeded after the ticket and is found by its id in the patch.
        Row(rx, "SERIENNUMMERNZAEHLER", new() { ["SNZaehlID"] = "00100000000995", ["FirmaID"] = "001", ["Snid"] = "00100000000996" });

        // The patch writes a movement of type 1 that links both the activity and its ticket, with
        // the date stored as text at midnight.
        var response = await rx.Client.PatchAsJsonAsync("api/serialnumber/counter", new
        {
            id = "00100000000995", movementActivityId = ticket.GetProperty("activityId").GetString(), movementDate = "2025-03-05", movementValue = 1234.5, movementNote = "read on site",
        });

        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        Assert.Equal(new object?[] { "2025-03-05 00:00:00", 1L, 1234.5, "read on site", ticket.GetProperty("ticketId").GetString(), ticket.GetProperty("activityId").GetString() },
            Single(rx, "SELECT SNZaehlBewDatum, SNZaehlBewTyp, SNZaehlBewZaehlerStand, SNZaehlBewBemerkung, TckID, AktID FROM SERIENNUMMERNZAEHLERBEW WHERE SNZaehlID = '00100000000995'"));
    }

    [Fact]
    public async Task Travel_time_start_stops_the_running_employee_time()
    {
        using var rx = Service();
        // The travel time type id is set on the running app's configuration; the written rows
        // carry it in MitArbZeitVgID.
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:EmployeeTimeTypeIdTravelTime"] = "00100000000999";

        var first = await rx.Client.PostAsJsonAsync("api/employee/traveltime", new { employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600 });
        Assert.True(first.IsSuccessStatusCode, await first.Content.ReadAsStringAsync());
        // A second start at 10:00 ends the first time at 36000 seconds with 120 minutes, and the
        // new time stays open with end 0.
        var second = await rx.Client.PostAsJsonAsync("api/employee/traveltime", new { employeeId = "00100000000951", date = "2025-03-05", from = 10 * 3600 });
        Assert.True(second.IsSuccessStatusCode, await second.Content.ReadAsStringAsync());

        // The self-join reads both times in one row: a is the first time and b the second.
        Assert.Equal(new object?[] { 28800L, 36000L, 120.0, "00100000000999", 36000L, 0L },
            Single(rx, """
                SELECT a.MitArbZeitStartZeit, a.MitArbZeitEndeZeit, a.MitArbZeitDauer, a.MitArbZeitVgID, b.MitArbZeitStartZeit, b.MitArbZeitEndeZeit
                FROM MITARBEITERZEITEN a JOIN MITARBEITERZEITEN b ON b.MitArbZeitID = $2 WHERE a.MitArbZeitID = $1
                """, await Id(first), await Id(second)));
    }

    [Fact]
    public async Task Travel_time_with_start_and_end_is_recorded_with_its_duration()
    {
        using var rx = Service();
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:EmployeeTimeTypeIdTravelTime"] = "00100000000999";

        var response = await rx.Client.PostAsJsonAsync("api/employee/traveltime", new { employeeId = "00100000000951", date = "2025-03-05", from = 8 * 3600, until = 9 * 3600 });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());

        // 8:00 to 9:00 is 3600 seconds, stored as 60 minutes.
        Assert.Equal(new object?[] { "00100000000951", "2025-03-05 00:00:00", 60.0, "00100000000999" },
            Single(rx, "SELECT MitArbID, MitArbZeitDatum, MitArbZeitDauer, MitArbZeitVgID FROM MITARBEITERZEITEN WHERE MitArbZeitID = $1", await Id(response)));

        // an employee time with a start and end and an order keeps its order
        using var scope = rx.Program.Services.CreateScope();
        // The command runs outside any request, so a context holding the firmaId and userId claims
        // is set on the accessor for the handler to use.
        scope.ServiceProvider.GetRequiredService<Microsoft.AspNetCore.Http.IHttpContextAccessor>().HttpContext = new Microsoft.AspNetCore.Http.DefaultHttpContext
        {
            User = new System.Security.Claims.ClaimsPrincipal(new System.Security.Claims.ClaimsIdentity([new System.Security.Claims.Claim("firmaId", "001"), new System.Security.Claims.Claim("userId", "00100000000001")])),
        };
        // Send returns the new time's id, which the query below uses directly.
        var withOrder = await scope.ServiceProvider.GetRequiredService<MediatR.IMediator>().Send(new CYNOVIK.MasterData.BL.Features.V0.Employee.Time.EmployeeTimePostCommand
        {
            EmployeeId = "00100000000951", Date = new DateTime(2025, 3, 5), From = 10, Until = 11, OrderId = "00100000000995",
        });
        Assert.Equal("00100000000995", Single(rx, "SELECT AufID FROM MITARBEITERZEITEN WHERE MitArbZeitID = $1", withOrder)[0]);
    }

    /// <summary>
    /// Adds a row as sqlite3 would, the table's other NOT NULL columns 0.
    /// </summary>
    private static void Row(RxApi rx, string table, Dictionary<string, object> values)
    {
        // Each NOT NULL column without a default and outside the primary key gets 0, and TryAdd
        // keeps any value the caller already gave.
        foreach (var column in Query(rx, "SELECT name FROM pragma_table_info($1) WHERE \"notnull\" = 1 AND dflt_value IS NULL AND pk = 0", table))
        {
            values.TryAdd((string)column[0]!, 0);
        }
        // Column list and $1..$n placeholders come from the same dictionary, whose keys and values
        // enumerate in matching order, so each value binds to its own column.
        Query(rx, $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + (i + 1)))})", [.. values.Values]);
    }

    /// <summary>
    /// The id a create route answers with (a JSON string).
    /// </summary>
    private static async Task<string?> Id(HttpResponseMessage response) => (await response.Content.ReadAsStringAsync()).Trim('"');

    /// <summary>
    /// Fails unless the query yields exactly one row, and returns that row's values.
    /// </summary>
    private static object?[] Single(RxApi rx, string sql, params object?[] values) => Assert.Single(Query(rx, sql, values));

    private static List<object?[]> Query(RxApi rx, string sql, params object?[] values)
    {
        // A new connection for each call, with foreign keys off, so rows may reference ids that
        // exist in no table and inserts succeed in any order.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(rx.Program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            // Placeholders are numbered from $1 to match the tests' SQL; null becomes DBNull so it
            // binds as SQL NULL.
            command.Parameters.AddWithValue("$" + (i + 1), values[i] ?? DBNull.Value);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            // Database NULL becomes null, and other values come as SQLite returns them: integers
            // as long, reals as double, text as string.
            rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray());
        }
        return rows;
    }
}
