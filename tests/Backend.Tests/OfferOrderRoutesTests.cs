/*
 * Drives the Core API's offer and order routes over HTTP, each test on a new database of its own,
 * then checks both the JSON the routes return and the rows they leave in the SQLite file. Start
 * launches the program and sends one request so the schema exists. It then seeds a fiscal year, an
 * offer and an order register, a customer and two articles; tests add further rows with Insert
 * before posting. Row reads one result row back by id, so assertions can reach columns the routes
 * do not return, such as part lines and stored prices.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Offers and orders through the Core API on a new stand-in database: the routes create offers
/// and orders and their lines through the packages PackAngebote and PackAuftraege1 of the
/// stand-in server, then read them back through their query routes.
/// </summary>
public class OfferOrderRoutesTests
{
    /// <summary>
    /// Ids seeded by Start; the tests post them and compare them with what the routes return and
    /// store.
    /// </summary>
    private const string Customer = "00100000000301";
    private const string Article = "00100000000401";
    private const string PartArticle = "00100000000402";

    [Fact]
    public async Task Offers_creates_an_offer_for_a_customer_with_its_lines_and_part_lines()
    {
        // Each test gets its own program and database; using ends them when the test returns.
        using var core = await Start();

        // One line of 3 units at 10 with one part line of 2 units at 4, so the expected line
        // amount is 3 × 10 = 30 and the part line total 2 × 4 = 8.
        var response = await core.Client.PostAsJsonAsync("api/v1/Offers", new
        {
            registerCode = "AN",
            customerId = Customer,
            subject = "Roof",
            movements = new[]
            {
                new { position = 1, article = new { id = Article }, quantity = 3m, price = (decimal?)10m, partMovements = new[] { new { article = new { id = PartArticle }, quantity = 2m, price = 4m } } },
            },
        });
        // The response body is the failure message, so a refused post shows the server's reason.
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var created = await response.Content.ReadFromJsonAsync<JsonElement>();
        var offer = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Offers/id/{created.GetProperty("offerId").GetString()}");
        // The patch sends only the subject; the asserts below expect the offer number to stay as
        // created.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Offers", new { id = created.GetProperty("offerId").GetString(), subject = "Roof and gutter" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());

        // The create and patch responses give the formatted number, while the read route below
        // gives only the running number "1".
        Assert.Equal("AN - 2000 - 1", created.GetProperty("offerNumber").GetString());
        Assert.Equal("AN - 2000 - 1", (await patch.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("offerNumber").GetString());
        Assert.Equal("1", offer.GetProperty("number").GetString());
        Assert.Equal(Customer, offer.GetProperty("customer").GetProperty("id").GetString());
        var line = Assert.Single(offer.GetProperty("movements").EnumerateArray());
        Assert.Equal(Article, line.GetProperty("article").GetProperty("id").GetString());
        // The description is the article's text seeded by Start, expected without its HTML markup.
        Assert.Equal("Ziegel", line.GetProperty("description").GetString());
        Assert.Equal(30m, line.GetProperty("amount").GetDecimal());
        // The CAST makes SQLite return a REAL, read back as a double, so the part line total 2 × 4
        // is compared as 8.0.
        Assert.Equal(new object[] { PartArticle, 8.0 }, Row(core, "SELECT ArtID, CAST(AngStuGesamtPreisOW AS REAL) FROM ANGEBOTESTUECKLISTEN WHERE AngBewID = $1", line.GetProperty("id").GetString()));
    }

    [Fact]
    public async Task Offers_creates_an_offer_for_a_correspondence_address()
    {
        using var core = await Start();
        // The currency on the address is what the DOKUMENTE row is expected to carry.
        Insert(core, "KORRESPONDENZADRESSEN", new() { ["KorrAdrID"] = "00100000000501", ["FirmaID"] = "001", ["WaehrID"] = "00100000000601" });

        // No customer and no lines: the offer hangs only on the correspondence address.
        var response = await core.Client.PostAsJsonAsync("api/v1/Offers", new { registerCode = "AN", correspondenceAddressId = "00100000000501" });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var created = await response.Content.ReadFromJsonAsync<JsonElement>();

        Assert.Equal(new object[] { "00100000000501", "00100000000601" }, Row(core, "SELECT KorrAdrID, WaehrID FROM DOKUMENTE WHERE DokID = $1", created.GetProperty("documentId").GetString()));
    }

    [Fact]
    public async Task Offers_line_without_price_takes_the_articles_price_and_explodes_its_part_list()
    {
        using var core = await Start();
        // A price of 7 for Article in the customer's currency and price key, valid over the seeded
        // fiscal year, so a line without a price can find it.
        Insert(core, "PREISE", new() { ["PreisID"] = "00100000000701", ["FirmaID"] = "001", ["ArtID"] = Article, ["WaehrID"] = "00100000000601",
            ["PreisSchlID"] = "00100000000602", ["PreisEbene"] = 1, ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2099-12-31 00:00:00",
            ["PreisBetrag"] = 7 });
        // The main variant part list of Article, with 2 of PartArticle per unit.
        Insert(core, "STUECKLISTEN", new() { ["StuID"] = "00100000000801", ["FirmaID"] = "001", ["ArtID"] = Article, ["StuHauptVariante"] = 1 });
        Insert(core, "STUECKLISTENDETAIL", new() { ["StuDetID"] = "00100000000802", ["FirmaID"] = "001", ["StuID"] = "00100000000801", ["ArtID"] = PartArticle, ["StuDetMenge"] = 2 });

        // No price on the line and explodePartList set, so both the price and the part lines must
        // come from the rows above.
        var response = await core.Client.PostAsJsonAsync("api/v1/Offers", new
        {
            registerCode = "AN",
            customerId = Customer,
            movements = new[] { new { article = new { id = Article }, quantity = 3m, explodePartList = true } },
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var offerId = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("offerId").GetString();

        // Expected: price 7 from PREISE, the line's StuID pointing at the part list, and part
        // quantity 3 × 2 = 6.
        Assert.Equal(new object[] { 7.0, "00100000000801", PartArticle, 6.0 },
            Row(core, "SELECT CAST(b.AngBewPreisOW AS REAL), b.StuID, s.ArtID, s.AngStuMenge FROM ANGEBOTEBEWEGUNGEN b JOIN ANGEBOTESTUECKLISTEN s ON s.AngBewID = b.AngBewID WHERE b.AngID = $1", offerId));
    }

    [Fact]
    public async Task Orders_creates_an_order_with_its_lines()
    {
        using var core = await Start();

        // Orders take the register as an object by code and need a document date inside the seeded
        // fiscal year.
        var response = await core.Client.PostAsJsonAsync("api/v1/Orders", new
        {
            register = new { code = "AU" },
            documentDate = DateTime.Today.ToString("yyyy-MM-dd"),
            customerId = Customer,
            movements = new[] { new { article = new { id = Article }, quantity = 2m, price = 5m, priceUnit = 1, priceIncludingVat = false, additional = "blue" } },
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var created = await response.Content.ReadFromJsonAsync<JsonElement>();
        var order = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Orders/id/{created.GetProperty("orderId").GetString()}");

        // Unlike the offer number, the order number comes back as the plain running number.
        Assert.Equal("1", created.GetProperty("orderNumber").GetString());
        var line = Assert.Single(order.GetProperty("movements").EnumerateArray());
        // The line description is the article's text, a newline, then the additional text.
        Assert.Equal("Ziegel" + Environment.NewLine + "blue", line.GetProperty("description").GetString());
        Assert.Equal(5m, line.GetProperty("price").GetDecimal());
        // Amount 2 × 5 = 10.
        Assert.Equal(10m, line.GetProperty("amount").GetDecimal());
    }

    [Fact]
    public async Task Orders_movement_adds_a_line_to_an_order_and_refuses_an_unknown_article()
    {
        using var core = await Start();
        // An order without lines, so the movement route below adds its first line.
        var response = await core.Client.PostAsJsonAsync("api/v1/Orders", new
        {
            register = new { code = "AU" }, documentDate = DateTime.Today.ToString("yyyy-MM-dd"), customerId = Customer, movements = Array.Empty<object>(),
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var orderId = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("orderId").GetString();

        // 4 units at 2.5 with a line discount of 10.
        var added = await core.Client.PostAsJsonAsync("api/v1/Orders/movement", new
        {
            orderId, article = new { id = Article }, quantity = 4m, price = 2.5m, priceUnit = 1, discount1 = 10m, priceIncludingVat = false,
        });
        Assert.True(added.IsSuccessStatusCode, await added.Content.ReadAsStringAsync());
        // The article id is not seeded; the body is read as JSON whatever the status code.
        var refused = await (await core.Client.PostAsJsonAsync("api/v1/Orders/movement", new
        {
            orderId, article = new { id = "00100000009999" }, quantity = 1m, priceUnit = 1,
        })).Content.ReadFromJsonAsync<JsonElement>();

        var movementId = (await added.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("orderMovementId").GetString();
        // AufBewMenge and AufBewZeilenRabatt1 come back as REAL without a cast, HerkunftPreis as
        // an integer, hence the long.
        Assert.Equal(new object?[] { orderId, 4.0, 2.5, 10.0, -1L }, Row(core, "SELECT AufID, AufBewMenge, CAST(AufBewPreisOW AS REAL), AufBewZeilenRabatt1, HerkunftPreis FROM AUFTRAEGEBEWEGUNGEN WHERE AufBewID = $1", movementId));
        // The refusal is a warning in the body, and no movement id is handed out.
        Assert.Equal("Article not found", refused.GetProperty("warning").GetString());
        Assert.False(refused.TryGetProperty("orderMovementId", out _));
    }

    /// <summary>
    /// The Core API on a new database with a fiscal year, an offer and an order register, a
    /// customer and two articles (the first with a text) of company 001.
    /// </summary>
    private static async Task<CoreApi> Start()
    {
        // The first request builds the schema; Insert reads the tables' columns, so seeding before
        // it would find no table to write to.
        var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Offers/count")).EnsureSuccessStatusCode();
        // The fiscal year spans every document date the tests send.
        Insert(core, "JAHRE", new() { ["JahrID"] = "00100000000101", ["FirmaID"] = "001", ["JahrKode"] = "20000000", ["JahrTyp"] = 1,
            ["JahrDatumBeginn"] = "2000-01-01 00:00:00", ["JahrDatumEnde"] = "2099-12-31 00:00:00" });
        // The registers the tests find by their codes AN and AU.
        Insert(core, "REGISTER", new() { ["RegID"] = "00100000000201", ["FirmaID"] = "001", ["RegArt"] = 302, ["RegKode"] = "AN" });
        Insert(core, "REGISTER", new() { ["RegID"] = "00100000000202", ["FirmaID"] = "001", ["RegArt"] = 303, ["RegKode"] = "AU" });
        // Currency and price key match the PREISE row a test adds, so the article's price is found
        // for this customer.
        Insert(core, "KUNDEN", new() { ["KunID"] = Customer, ["FirmaID"] = "001", ["AdrID"] = "00100000000302", ["WaehrID"] = "00100000000601",
            ["PreisSchlID"] = "00100000000602" });
        Insert(core, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "A1", ["ArtPreisEinheit"] = 1 });
        Insert(core, "ARTIKEL", new() { ["ArtID"] = PartArticle, ["FirmaID"] = "001", ["ArtKode"] = "A2", ["ArtPreisEinheit"] = 1 });
        // Text number 1 of Article, the source of the line descriptions.
        Insert(core, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000403", ["FirmaID"] = "001", ["ArtID"] = Article, ["ArtTxtNummer"] = 1, ["ArtTxtText"] = "<html><body>Ziegel</body></html>" });
        return core;
    }

    /// <summary>
    /// Adds a row with the given columns, 0 in the table's other NOT NULL columns.
    /// </summary>
    private static void Insert(CoreApi core, string table, Dictionary<string, object> values)
    {
        // Foreign keys off, so rows may point at ids that were never seeded, such as the
        // customer's address.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(core.Program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        // Lists every NOT NULL column, those with a default included, so those get 0 too unless
        // given.
        command.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1";
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                // TryAdd keeps the values the caller gave, matching by exact name, and adds to the
                // caller's dictionary.
                values.TryAdd(reader.GetString(0), 0);
            }
        }
        // Parameters are numbered $0, $1, … in the dictionary's order; Keys and Values enumerate
        // in the same order, so names and values line up.
        command.CommandText = $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + i))})";
        foreach (var (value, i) in values.Values.Select((q, i) => (q, i)))
        {
            command.Parameters.AddWithValue("$" + i, value);
        }
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Runs a query with one parameter $1 and returns the first row's values.
    /// </summary>
    private static object?[] Row(CoreApi core, string sql, string? id)
    {
        using var connection = new SqliteConnection($"Data Source={Path.Combine(core.Program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("$1", id);
        using var reader = command.ExecuteReader();
        // Fails the test when nothing matched.
        Assert.True(reader.Read());
        // Values come as SQLite gives them (TEXT as string, INTEGER as long, REAL as double),
        // hence the casts and literal types in the callers.
        return Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray();
    }
}
