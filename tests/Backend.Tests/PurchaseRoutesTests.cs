/*
 * Drives the Core API's purchase order routes over HTTP and checks the results both in the JSON
 * answers and directly in the SQLite file the API uses. Each test builds its own API through Core,
 * which posts a count request and then seeds a register, depot, supplier, units, an article with a
 * carton unit and, optionally, today's fiscal year. Rows are written through Row, which fills the
 * remaining required columns with 0, and read back through Query, which opens a fresh connection
 * per call. The last test uses the RxPlusService API instead, to order a ticket's articles.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Purchase order routes of the Core API on a new stand-in database: the server's
/// PackBestellungen1 makes the order (document and header, numbered in its register and fiscal
/// year) and its lines, which the query route reads back.
/// </summary>
public class PurchaseRoutesTests
{
    [Fact]
    public async Task Purchase_orders_are_numbered_in_their_register_and_read_back_with_their_lines()
    {
        using var core = await Core(withYear: true);
        // The article's first text is stored wrapped in HTML; the line read back later carries
        // only the body's text, Ziegel, as its description.
        Row(core.Program.Folder, "ARTIKELTEXTE", "ArtTxtID, FirmaID, ArtID, ArtTxtNummer, ArtTxtText", "'00100000000502', '001', '00100000000501', 1, '<html><body>Ziegel</body></html>'");

        // The first order's line gives a price of 4.5 and the second's gives none; both orders go
        // to register BE, so they take the numbers 1 and 2 in turn.
        var first = await PostOrder(core, new { article = new { id = "00100000000501" }, quantity = 3, price = 4.5 });
        var second = await PostOrder(core, new { article = new { id = "00100000000501" }, quantity = 1 });
        // The order is read before the patch is sent, so its deposit is still the register's
        // DepotID1, the depot coded HL.
        var order = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/PurchaseOrders/id/{first.GetProperty("purchaseOrderId").GetString()}");
        // The patch names the new deposit by id and the contra deposit by code; the DOKUMENTE
        // check below expects 402 as deposit, HL's id 401 as contra deposit, and the project id.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/PurchaseOrders", new { id = first.GetProperty("purchaseOrderId").GetString(),
            deposit = new { id = "00100000000402" }, depositContra = new { code = "HL" }, projectId = "00100000001001" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());

        Assert.Equal("1", first.GetProperty("purchaseOrderNumber").GetString());
        Assert.Equal("2", second.GetProperty("purchaseOrderNumber").GetString());
        Assert.Equal("1", order.GetProperty("number").GetString());
        Assert.Equal("BE", order.GetProperty("register").GetProperty("code").GetString());
        Assert.Equal("00100000000601", order.GetProperty("supplier").GetProperty("id").GetString());
        Assert.Equal("HL", order.GetProperty("deposit").GetProperty("code").GetString());
        // The second order's line belongs to that order, so the first order holds exactly one
        // movement.
        var line = Assert.Single(order.GetProperty("movements").EnumerateArray());
        Assert.Equal("A1", line.GetProperty("article").GetProperty("code").GetString());
        Assert.Equal(3, line.GetProperty("quantity").GetDouble());
        // The three columns are joined into one string so that a single scalar value compares them
        // all at once.
        Assert.Equal("00100000000402|00100000000401|00100000001001", Query(core.Program.Folder,
            $"SELECT DepotID || '|' || GegenDepotID || '|' || PrjID FROM DOKUMENTE WHERE DokID = '{first.GetProperty("documentId").GetString()}'"));
        Assert.Equal(("Ziegel", 4.5m), (line.GetProperty("description").GetString(), line.GetProperty("price").GetDecimal()));
        // a brace in the extra filter is text of the condition, not a placeholder
        var braced = await core.Client.GetAsync("api/v1/PurchaseOrders/count?additionalWhere=" + Uri.EscapeDataString("ViewBestellungen_Dokumente.Bestid <> '{x}'"));
        Assert.True(braced.IsSuccessStatusCode, await braced.Content.ReadAsStringAsync());
        // Neither order's Bestid equals the text '{x}', so the filtered count covers both orders:
        // 2.
        Assert.Equal(2, await braced.Content.ReadFromJsonAsync<long>());
    }

    [Fact]
    public async Task A_purchase_order_line_in_a_pack_unit_counts_its_quantity_in_the_articles_unit()
    {
        using var core = await Core(withYear: true);
        // The posted order already holds one line at position 1, so the line added below takes
        // position 2.
        var orderId = (await PostOrder(core, new { article = new { id = "00100000000501" }, quantity = 1 })).GetProperty("purchaseOrderId").GetString();

        // The line is given in the carton unit KAR, which Core sets at 12 pieces of A1.
        var response = await core.Client.PostAsJsonAsync("api/v1/PurchaseOrders/movement",
            new { purchaseOrderId = orderId, article = new { code = "A1" }, measurementUnit = new { code = "KAR" }, quantity = 2 });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var movementId = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("purchaseOrderMovementId").GetString();
        var patch = await core.Client.PatchAsJsonAsync("api/v1/PurchaseOrders/movement", new { id = movementId, note = "call first" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var order = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/PurchaseOrders/id/{orderId}");

        // The line is picked by position because the order also holds the line posted with it.
        var line = order.GetProperty("movements").EnumerateArray().Single(q => q.GetProperty("position").GetInt32() == 2);
        Assert.Equal(2, line.GetProperty("quantityPack1").GetDouble());
        Assert.Equal("KAR", line.GetProperty("measurementUnitPack1").GetProperty("code").GetString());
        // Two cartons of 12 pieces give 2 × 12 = 24 in the article's own unit, while the pack
        // fields keep the 2 and KAR exactly as they were sent.
        Assert.Equal(24, line.GetProperty("quantity").GetDouble());
        Assert.Equal(movementId, line.GetProperty("id").GetString());
        Assert.Equal("call first", line.GetProperty("note").GetString());
    }

    [Fact]
    public async Task A_purchase_order_dated_outside_every_fiscal_year_is_refused()
    {
        // No JAHRE row is written, so today's date falls in no fiscal year.
        using var core = await Core(withYear: false);

        var response = await core.Client.PostAsJsonAsync("api/v1/PurchaseOrders", Order(new { article = new { id = "00100000000501" }, quantity = 1 }));

        Assert.False(response.IsSuccessStatusCode);
        Assert.Contains("Year not found", await response.Content.ReadAsStringAsync());
        // The refused request leaves no order behind, so the count stays 0.
        Assert.Equal(0, await core.Client.GetFromJsonAsync<long>("api/v1/PurchaseOrders/count"));
    }

    [Fact]
    public async Task A_ticket_orders_its_articles_on_an_internal_purchase_order_for_the_users_depot()
    {
        using var rx = new RxApi();
        var db = rx.Program.Folder;
        Row(db, "REGISTER", "RegID, FirmaID, RegArt, RegKode", "'00100000000301', '001', 403, 'BI'");
        // The ticket register points at register BI through RegVerbundeneIntRegID, and the ticket
        // below is filed in this ticket register.
        Row(db, "REGISTER", "RegID, FirmaID, RegKode, RegVerbundeneIntRegID", "'00100000000302', '001', 'TCK', '00100000000301'");
        Row(db, "TICKETS", "TckID, FirmaID, TckRegID", "'00100000000201', '001', '00100000000302'");
        // The employee is tied to the logged-in user's BenID; its DepotID is the depot the new
        // order's document is expected to carry.
        Row(db, "MITARBEITER", "MitArbID, FirmaID, BenID, DepotID", "'00100000000101', '001', '00100000000001', '00100000000401'");
        Row(db, "ARTIKEL", "ArtID, FirmaID, ArtKode, MassID", "'00100000000501', '001', 'A1', '00100000000701'");
        Row(db, "MASSEINHEITEN", "MassID, FirmaID, MassKode", "'00100000000701', '001', 'ST'");
        Row(db, "SPRACHEN", "SprID, FirmaID", "'EN ', '001'");
        Row(db, "JAHRE", "JahrID, FirmaID, JahrTyp, JahrKode, JahrDatumBeginn, JahrDatumEnde",
            $"'00100000000901', '001', 1, '{DateTime.Today.Year}', '{DateTime.Today.Year}-01-01 00:00:00', '{DateTime.Today.Year}-12-31 00:00:00'");

        var response = await rx.Client.PostAsJsonAsync("api/ticket/purchaseorder",
            new { ticketId = "00100000000201", movements = new[] { new { position = 1, articleid = "00100000000501", quantity = 2, note = "urgent" } } });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var orderId = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("purchaseOrderId").GetString();
        var line = Assert.Single((await rx.Client.GetFromJsonAsync<JsonElement>("api/ticket/purchaseorder?ticketId=00100000000201")).EnumerateArray());

        // The ticket row records the new order's id in BestID.
        Assert.Equal(orderId, Query(db, "SELECT BestID FROM TICKETS WHERE TckID = '00100000000201'"));
        Assert.Equal("00100000000401", Query(db, $"SELECT d.DepotID FROM BESTELLUNGEN b JOIN DOKUMENTE d ON d.DokID = b.DokID WHERE b.BestID = '{orderId}'"));
        // The line keeps the article's unit in MassIDVPK1, the quantity as sent (read back as 2.0)
        // and the note.
        Assert.Equal("A1|00100000000701|2.0|urgent", Query(db,
            $"SELECT a.ArtKode || '|' || w.MassIDVPK1 || '|' || w.BestBewMenge || '|' || w.BestBewBemerkung FROM BESTELLUNGENBEWEGUNGEN w JOIN ARTIKEL a ON a.ArtID = w.ArtID WHERE w.BestID = '{orderId}'"));
        Assert.Equal("ST", line.GetProperty("measurementUnit").GetString());
    }

    /// <summary>
    /// Every order built here uses register BE and the supplier Core creates, with exactly one
    /// movement.
    /// </summary>
    private static object Order(object movement) =>
        new { register = new { code = "BE" }, supplierId = "00100000000601", movements = new[] { movement } };

    private static async Task<JsonElement> PostOrder(CoreApi core, object movement)
    {
        // A refused post fails the test with the response body as the message; otherwise the
        // parsed answer is returned.
        var response = await core.Client.PostAsJsonAsync("api/v1/PurchaseOrders", Order(movement));
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// The Core API on a database with a purchase order register (depot HL), a supplier, an article
    /// A1 in pieces with a carton KAR of 12 pieces, the language DE and, if asked, the fiscal
    /// year of today.
    /// </summary>
    private static async Task<CoreApi> Core(bool withYear)
    {
        var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/PurchaseOrders/count")).EnsureSuccessStatusCode();
        var db = core.Program.Folder;
        // The register's DepotID1 is the HL depot, which a new order in this register takes as its
        // deposit.
        Row(db, "REGISTER", "RegID, FirmaID, RegArt, RegKode, DepotID1", "'00100000000301', '001', 403, 'BE', '00100000000401'");
        Row(db, "DEPOTS", "DepotID, FirmaID, DepotKode", "'00100000000401', '001', 'HL'");
        Row(db, "LIEFERANTEN", "Liefid, FirmaID, LiefNummer", "'00100000000601', '001', 1");
        Row(db, "MASSEINHEITEN", "MassID, FirmaID, MassKode", "'00100000000701', '001', 'ST'");
        Row(db, "MASSEINHEITEN", "MassID, FirmaID, MassKode", "'00100000000702', '001', 'KAR'");
        Row(db, "ARTIKEL", "ArtID, FirmaID, ArtKode, MassID, ArtPreisEinheit", "'00100000000501', '001', 'A1', '00100000000701', 1");
        // ArtMassUmrechnung 12 ties the KAR unit to A1; this is the factor the pack-unit test
        // multiplies by.
        Row(db, "ARTIKELMASSEINHEITEN", "ArtMassID, FirmaID, ArtID, MassID, ArtMassUmrechnung", "'00100000000801', '001', '00100000000501', '00100000000702', 12");
        Row(db, "SPRACHEN", "SprID, FirmaID", "'DE ', '001'");
        // Leaving out the year is what makes the refusal test's order date fall in no fiscal year.
        if (withYear)
        {
            Row(db, "JAHRE", "JahrID, FirmaID, JahrTyp, JahrKode, JahrDatumBeginn, JahrDatumEnde",
                $"'00100000000901', '001', 1, '{DateTime.Today.Year}', '{DateTime.Today.Year}-01-01 00:00:00', '{DateTime.Today.Year}-12-31 00:00:00'");
        }
        return core;
    }

    /// <summary>
    /// Adds a row to the database of the folder with the given columns and 0 in the table's other
    /// NOT NULL columns.
    /// </summary>
    private static void Row(string db, string table, string columns, string values)
    {
        var given = columns.Split(',', StringSplitOptions.TrimEntries);
        // group_concat joins the table's NOT NULL columns that have no default into one comma
        // list; each one not among the given columns gets appended.
        foreach (var column in Query(db, $"SELECT group_concat(name) FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL")!
                     .Split(',').Where(q => !given.Contains(q, StringComparer.OrdinalIgnoreCase)))
        {
            columns += ", " + column;
            values += ", 0";
        }
        // Columns and values are pasted into the SQL as they stand, so the values must already be
        // quoted SQL literals.
        Query(db, $"INSERT INTO {table} ({columns}) VALUES ({values})");
    }

    private static string? Query(string db, string sql)
    {
        // Each call opens its own connection on RADIX.db with foreign keys off, so rows may point
        // at ids that have no row of their own.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(db, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        // ExecuteScalar returns the first column of the first row, or null when the statement
        // returns no row.
        return command.ExecuteScalar()?.ToString();
    }
}
