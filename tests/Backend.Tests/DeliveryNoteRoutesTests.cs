/*
 * Drives the delivery note routes of the Core API over HTTP against a new database per test, and
 * seeds rows straight into its SQLite file. Start brings the program up and inserts a fiscal year,
 * a stock template, a register, an invoice template, a transport reason, a customer and an article
 * with its text. Each test then creates notes through Post, adds, changes or deletes lines through
 * the movement route, and reads the results back through the id route or with Row. Insert fills
 * left-out NOT NULL columns with 0, so seed rows name only the columns the routes read. Several
 * tests add rows with FirmaID 002 and check that the routes refuse them.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Sales delivery notes through the Core API on a new stand-in database: the routes create
/// delivery notes and their lines through the package PackVerkauflfs and book their stock through
/// PackVerkauf of the stand-in server, then read them back through the query route.
/// </summary>
public class DeliveryNoteRoutesTests
{
    /// <summary>
    /// Ids shared by the seed rows in Start and the request bodies. Depot is only the DepotID of
    /// the invoice template, and the created note is expected to carry it as its deposit.
    /// </summary>
    private const string Template = "00100000000101";
    private const string Customer = "00100000000301";
    private const string Article = "00100000000401";
    private const string Depot = "00100000000501";

    [Fact]
    public async Task DeliveryNotes_creates_a_delivery_note_with_its_lines()
    {
        using var core = await Start();

        // Quantity 3 at price 12.5 without VAT should give a line amount of 3 × 12.5 = 37.5, which
        // is checked below.
        var created = await Post(core, new { article = new { id = Article }, quantity = 3m, price = 12.5m, priceIncludingVat = false });
        var note = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/DeliveryNotes/id/{created.GetProperty("deliveryNoteId").GetString()}");

        // The expected text holds the register code LS of the template's register and the running
        // number 1 of the first note, while the number property reads back as just "1".
        Assert.Equal("LS - 2000 - 1", created.GetProperty("deliveryNoteNumber").GetString());
        Assert.Equal("1", note.GetProperty("number").GetString());
        Assert.Equal(Customer, note.GetProperty("customer").GetProperty("id").GetString());
        Assert.Equal(Depot, note.GetProperty("deposit").GetProperty("id").GetString());
        var line = Assert.Single(note.GetProperty("movements").EnumerateArray());
        Assert.Equal(Article, line.GetProperty("article").GetProperty("id").GetString());
        // The article's ARTIKELTEXTE row stores the text wrapped in HTML, and the line is expected
        // to show it without the tags.
        Assert.Equal("Ziegel", line.GetProperty("description").GetString());
        Assert.Equal(37.5m, line.GetProperty("amount").GetDecimal());
    }

    [Fact]
    public async Task DeliveryNotes_numbers_follow_in_the_register_and_year()
    {
        using var core = await Start();

        // The first note is posted only to advance the counter, so the second must get 2 in the
        // last place of its number.
        await Post(core);
        var second = await Post(core);

        Assert.Equal("LS - 2000 - 2", second.GetProperty("deliveryNoteNumber").GetString());
    }

    [Fact]
    public async Task DeliveryNotes_books_the_stock_of_the_lines()
    {
        using var core = await Start();
        // Stock needs a DEPOTS row for Depot and a stock sum of 10 incoming units whose year
        // matches JahrKode in Start. With 3 booked out, the quantities route should report 10 − 3
        // = 7.
        Insert(core, "DEPOTS", new() { ["DepotID"] = Depot, ["FirmaID"] = "001", ["DepotKode"] = "MAIN" });
        Insert(core, "ARTIKELLAGERSUMMEN", new() { ["ArtLagerID"] = "00100000000901", ["FirmaID"] = "001", ["ArtID"] = Article, ["DepotID"] = Depot,
            ["ArtLagerBJahr"] = "20000000", ["ArtLagerEingangMenge"] = 10 });

        var created = await Post(core, new { article = new { id = Article }, quantity = 3m, price = 12.5m, priceIncludingVat = false });

        // The booked movement must use the register's stock template, copy its direction 2, the
        // depot and the article, and carry quantity 3 and total 37.5. SQLite returns integers as
        // long and reals as double, and the arrays are compared element by element with Equals.
        // That is why the expected values are 2L and 3.0 and the price column is cast to REAL.
        Assert.Equal(new object[] { "00100000000601", 2L, Depot, Article, 3.0, 37.5 }, Row(core, """
            SELECT m.LagerSchabID, m.LagerBewRichtung, m.DepotID, m.ArtID, m.LagerBewMenge, CAST(m.LagerBewGesamtPreisOW AS REAL)
            FROM LAGER l JOIN LAGERBEWEGUNGEN m ON m.LagerID = l.LagerID WHERE l.DokID = $1
            """, created.GetProperty("documentId").GetString()));
        var quantity = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Articles/quantities?articleId={Article}")).EnumerateArray());
        Assert.Equal(7m, quantity.GetProperty("quantity").GetDecimal());
    }

    [Fact]
    public async Task DeliveryNotes_movement_adds_a_line_with_the_articles_price()
    {
        using var core = await Start();
        // A price of 7 with the customer's currency and price key ids from the KUNDEN row in
        // Start, valid over a range that includes today. The movement below sends no price, so the
        // line takes 7 and its amount is 2 × 7 = 14.
        Insert(core, "PREISE", new() { ["PreisID"] = "00100000000701", ["FirmaID"] = "001", ["ArtID"] = Article, ["WaehrID"] = "00100000000801",
            ["PreisSchlID"] = "00100000000802", ["PreisEbene"] = 1, ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2099-12-31 00:00:00",
            ["PreisBetrag"] = 7 });
        // Post with no lines creates an empty note to add the movement to.
        var id = (await Post(core)).GetProperty("deliveryNoteId").GetString();

        var response = await core.Client.PostAsJsonAsync("api/v1/DeliveryNotes/movement",
            new { deliveryNoteId = id, article = new { id = Article }, quantity = 2m, priceIncludingVat = false });
        // The response body is passed as the failure message, so a refused request shows the
        // server's answer.
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var movementId = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("deliveryNoteMovementId").GetString();
        var note = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/DeliveryNotes/id/{id}");

        var line = Assert.Single(note.GetProperty("movements").EnumerateArray());
        Assert.Equal(movementId, line.GetProperty("id").GetString());
        Assert.Equal(7m, line.GetProperty("price").GetDecimal());
        Assert.Equal(14m, line.GetProperty("amount").GetDecimal());

        // a delivery note of another company is not found
        Insert(core, "DOKUMENTE", new() { ["DokID"] = "00200000000701", ["FirmaID"] = "002" });
        // The note row points at its DOKUMENTE row through DokID, and both carry FirmaID 002,
        // while every row of Start carries 001.
        Insert(core, "VKLIEFERSCHEINE", new() { ["VKLfsID"] = "00200000000801", ["FirmaID"] = "002", ["DokID"] = "00200000000701" });
        var foreign = await core.Client.PostAsJsonAsync("api/v1/DeliveryNotes/movement",
            new { deliveryNoteId = "00200000000801", article = new { id = Article }, quantity = 2m, priceIncludingVat = false });
        // Only a non-success status is required here, not any specific code.
        Assert.False(foreign.IsSuccessStatusCode);
    }

    [Fact]
    public async Task DeliveryNotes_movement_of_an_unknown_article_adds_no_line()
    {
        using var core = await Start();
        var id = (await Post(core)).GetProperty("deliveryNoteId").GetString();

        // No ARTIKEL row has this id, yet the request is still expected to succeed.
        var response = await core.Client.PostAsJsonAsync("api/v1/DeliveryNotes/movement",
            new { deliveryNoteId = id, article = new { id = "00100000000499" }, quantity = 2m });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());

        var body = await response.Content.ReadFromJsonAsync<JsonElement>();
        // The answer may leave out the movement id or hold a non-string there, such as null; the
        // test fails only if a string id comes back.
        Assert.False(body.TryGetProperty("deliveryNoteMovementId", out var movementId) && movementId.ValueKind == JsonValueKind.String);
        // SQLite returns COUNT as long, hence 0L.
        Assert.Equal(new object[] { 0L }, Row(core, "SELECT COUNT(*) FROM VKLIEFERSCHEINEBEWEGUNGEN WHERE VKLfsID = $1", id));
    }

    [Fact]
    public async Task DeliveryNotes_movement_patch_changes_the_quantity_and_the_amount_of_the_line()
    {
        using var core = await Start();
        var created = await Post(core, new { article = new { id = Article }, quantity = 3m, price = 12.5m, priceIncludingVat = false });
        var id = created.GetProperty("deliveryNoteId").GetString();
        // Row returns the line id as an object, and it is serialised unchanged into the patch and
        // delete bodies.
        var movementId = Row(core, "SELECT VKLfsBewID FROM VKLIEFERSCHEINEBEWEGUNGEN WHERE VKLfsID = $1", id)[0];

        // Changing the quantity from 3 to 4 at the stored price 12.5 should recompute the amount
        // to 4 × 12.5 = 50.
        var response = await core.Client.PatchAsJsonAsync("api/v1/DeliveryNotes/movement", new { id = movementId, quantity = 4m });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var note = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/DeliveryNotes/id/{id}");

        var line = Assert.Single(note.GetProperty("movements").EnumerateArray());
        Assert.Equal(50m, line.GetProperty("amount").GetDecimal());
        // HttpClient has no JSON helper for a DELETE that carries a body, so the request is built
        // by hand with JsonContent.
        Assert.True((await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/DeliveryNotes/movement") { Content = JsonContent.Create(new { id = movementId }) })).IsSuccessStatusCode);
        // Once its only line is deleted, the note's total amount falls to 0.
        Assert.Equal(0m, (await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/DeliveryNotes/id/{id}")).GetProperty("amount").GetDecimal());

        // a line of another company's delivery note is neither changed nor deleted
        Insert(core, "DOKUMENTE", new() { ["DokID"] = "00200000000701", ["FirmaID"] = "002" });
        Insert(core, "VKLIEFERSCHEINE", new() { ["VKLfsID"] = "00200000000801", ["FirmaID"] = "002", ["DokID"] = "00200000000701" });
        // A line of quantity 3 under the 002 note, which the patch and delete below must leave
        // untouched.
        Insert(core, "VKLIEFERSCHEINEBEWEGUNGEN", new() { ["VKLfsBewID"] = "00200000000901", ["FirmaID"] = "002", ["VKLfsID"] = "00200000000801", ["VKLfsBewMenge"] = 3 });
        Assert.False((await core.Client.PatchAsJsonAsync("api/v1/DeliveryNotes/movement", new { id = "00200000000901", quantity = 4m })).IsSuccessStatusCode);
        Assert.False((await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/DeliveryNotes/movement") { Content = JsonContent.Create(new { id = "00200000000901" }) })).IsSuccessStatusCode);
        // A quantity still at 3 shows that neither the refused patch to 4 nor the refused delete
        // changed the row. The value reads back as a double.
        Assert.Equal(new object[] { 3.0 }, Row(core, "SELECT VKLfsBewMenge FROM VKLIEFERSCHEINEBEWEGUNGEN WHERE VKLfsBewID = $1", "00200000000901"));
    }

    [Fact]
    public async Task DeliveryNotes_read_back_the_code_of_a_second_agent()
    {
        using var core = await Start();
        // Each agent gets an address row and a VERTRETER row that share one id, so the agent's
        // AdrID points at its own address.
        foreach (var (id, code) in new[] { ("00100000000911", "V1"), ("00100000000912", "V2") })
        {
            Insert(core, "ADRESSEN", new() { ["AdrID"] = id, ["FirmaID"] = "001", ["AdrBezeichnung"] = "Agent " + code });
            Insert(core, "VERTRETER", new() { ["VertrID"] = id, ["FirmaID"] = "001", ["VertrKode"] = code, ["AdrID"] = id });
        }

        // Agents are sent by code only. The note must resolve both codes and return them under
        // agent and agent2.
        var response = await core.Client.PostAsJsonAsync("api/v1/DeliveryNotes", new
        {
            invoiceTemplate = new { id = Template },
            transportReason = new { code = "V" },
            customerId = Customer,
            agent = new { code = "V1" },
            agent2 = new { code = "V2" },
            movements = Array.Empty<object>(),
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var id2 = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("deliveryNoteId").GetString();
        var note = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/DeliveryNotes/id/{id2}");

        Assert.Equal("V1", note.GetProperty("agent").GetProperty("code").GetString());
        Assert.Equal("V2", note.GetProperty("agent2").GetProperty("code").GetString());
    }

    /// <summary>
    /// Creates a note from the invoice template, transport reason V and customer of Start with the
    /// given lines. Called with no lines, it sends an empty movements array. Returns the parsed
    /// response body.
    /// </summary>
    private static async Task<JsonElement> Post(CoreApi core, params object[] movements)
    {
        var response = await core.Client.PostAsJsonAsync("api/v1/DeliveryNotes", new
        {
            invoiceTemplate = new { id = Template },
            transportReason = new { code = "V" },
            customerId = Customer,
            movements,
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// The program on a new database with a fiscal year, a delivery note template whose register
    /// books stock outgoing, a transport reason, a customer and a stock-managed article.
    /// </summary>
    private static async Task<CoreApi> Start()
    {
        var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/DeliveryNotes/count")).EnsureSuccessStatusCode();
        // The fiscal year runs from 2000 to 2099, so today falls inside it.
        Insert(core, "JAHRE", new() { ["JahrID"] = "00100000000001", ["FirmaID"] = "001", ["JahrKode"] = "20000000", ["JahrTyp"] = 1,
            ["JahrDatumBeginn"] = "2000-01-01 00:00:00", ["JahrDatumEnde"] = "2099-12-31 00:00:00" });
        // Stock template with direction 2. The stock test expects this id and this direction on
        // the booked movement.
        Insert(core, "LAGERSCHABLONEN", new() { ["LagerSchabID"] = "00100000000601", ["FirmaID"] = "001", ["LagerSchabBuchung"] = 1,
            ["LagerSchabRichtung"] = 2, ["LagerSchabVorzeichen"] = 1 });
        // Register with code LS whose first stock template is the one above, and note numbers
        // start with LS.
        Insert(core, "REGISTER", new() { ["RegID"] = "00100000000201", ["FirmaID"] = "001", ["RegArt"] = 305, ["RegKode"] = "LS",
            ["LagerSchabID1"] = "00100000000601" });
        // Invoice template that links the register through VKLfsRegID and sets Depot as the depot
        // of its notes.
        Insert(core, "FAKTURIERSCHABLONEN", new() { ["FakSchabID"] = Template, ["FirmaID"] = "001", ["FakSchabKode"] = "LS",
            ["FakSchabDokumentArt"] = 1, ["VKLfsRegID"] = "00100000000201", ["DepotID"] = Depot });
        Insert(core, "VKTRANSPORTGRUENDE", new() { ["VKTransportID"] = "00100000000102", ["FirmaID"] = "001", ["VKTransportKode"] = "V" });
        // The customer's currency and price key ids are the ones the PREISE row of the price test
        // uses.
        Insert(core, "KUNDEN", new() { ["KunID"] = Customer, ["FirmaID"] = "001", ["AdrID"] = "00100000000302", ["WaehrID"] = "00100000000801",
            ["PreisSchlID"] = "00100000000802" });
        Insert(core, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "A1", ["ArtPreisEinheit"] = 1, ["ArtLagerBewegung"] = 1 });
        Insert(core, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000402", ["FirmaID"] = "001", ["ArtID"] = Article, ["ArtTxtNummer"] = 1, ["ArtTxtText"] = "<html><body>Ziegel</body></html>" });
        return core;
    }

    /// <summary>
    /// Adds a row with the given columns, 0 in the table's other NOT NULL columns (foreign keys
    /// off, as on the stand-in).
    /// </summary>
    private static void Insert(CoreApi core, string table, Dictionary<string, object?> values)
    {
        using var connection = new SqliteConnection($"Data Source={Path.Combine(core.Program.Folder, "RADIX.db")}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = "PRAGMA foreign_keys = OFF";
        command.ExecuteNonQuery();
        // Lists the table's NOT NULL columns. TryAdd gives a column 0 only when the caller left it
        // unset, so given values win. The caller's dictionary is changed in place.
        command.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1";
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                values.TryAdd(reader.GetString(0), 0);
            }
        }
        // Parameters are numbered $0, $1, … in key order, and the loop below walks the values in
        // the same order, so each value lands in its own column. The table and column names go
        // into the SQL text directly.
        command.CommandText = $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + i))})";
        foreach (var (value, i) in values.Values.Select((q, i) => (q, i)))
        {
            // A null value is bound as DBNull, so the column gets SQL NULL.
            command.Parameters.AddWithValue("$" + i, value ?? DBNull.Value);
        }
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Runs a query with one $1 parameter and returns the values of the first row. The query must
    /// return at least one row, or the test fails.
    /// </summary>
    private static object?[] Row(CoreApi core, string sql, string? id)
    {
        using var connection = new SqliteConnection($"Data Source={Path.Combine(core.Program.Folder, "RADIX.db")}");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("$1", id);
        using var reader = command.ExecuteReader();
        Assert.True(reader.Read());
        // GetValue returns SQLite's own types, long for integers and double for reals, and the
        // expected arrays are written to match them.
        return Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray();
    }
}
