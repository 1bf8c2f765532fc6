/*
 * Exercises the price, stock, part list, serial number, keyword search and order routes over HTTP
 * and checks what they return. Each test creates a CoreApi or RxApi and uses its Program and
 * Client. The Core tests send one request before seeding, so that the schema of the new database
 * exists. Row then writes the needed rows straight into the SQLite file before the routes are
 * called. Post and Amount wrap the calls whose answer is an id string or a price amount, and they
 * fail with the response body when the status is not a success.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Routes whose handlers call the stand-in server's price, article stock, part list, serial
/// number and keyword routines (PackPreise, PackArtikel, PackProduktion, PackProduktionen2,
/// PackSeriennummern, PackStichwoerter), on a new stand-in database.
/// </summary>
public class PriceArticleRoutesTests
{
    /// <summary>
    /// One article id that several tests use as a row key. The serial number test checks its length
    /// of 14 characters against a newly created id.
    /// </summary>
    private const string Article = "00100000000501";

    [Fact]
    public async Task Prices_post_and_patch_recalculate_the_price_that_depends_on_another()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Prices/count")).EnsureSuccessStatusCode();
        Row(core.Program, "WAEHRUNGEN", new() { ["WaehrID"] = "00100000000301", ["FirmaID"] = "001", ["WaehrKode"] = "EUR", ["WaehrHauptWaehrung"] = 1 });
        // The price query keeps the prices whose key is in the view VIEWPREISSCHLUESSEL of the company's languages.
        Row(core.Program, "SPRACHEN", new() { ["SprID"] = "DE ", ["FirmaID"] = "001" });
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000401", ["FirmaID"] = "001", ["PreisSchlKode"] = "LIST" });
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000402", ["FirmaID"] = "001", ["PreisSchlKode"] = "SHOP" });

        // The LIST price is the base that the SHOP price below depends on.
        var list = await Post(core.Client, "api/v1/Prices", new { articleId = Article, priceKey = new { id = "00100000000401" }, amount = 100m });
        // The SHOP price is posted with amount 0, a surcharge of 10.0 and a dependency on the LIST
        // key, so the route has to compute its amount from LIST.
        var shop = await Post(core.Client, "api/v1/Prices", new
        {
            articleId = Article, priceKey = new { id = "00100000000402" }, amount = 0m, surchargeDebit = 10.0,
            dependancyType = 1, dependancyPriceKey = new { id = "00100000000401" },
        });
        var posted = await Amount(core.Client, shop);
        (await core.Client.PatchAsJsonAsync("api/v1/Prices", new { id = list, amount = 200m })).EnsureSuccessStatusCode();

        // The dependent amount 110 follows from LIST's 100 and the surcharge of 10.0, and after
        // the patch 200 gives 220. Patching the base price therefore also recalculates the price
        // that depends on it.
        Assert.Equal(110m, posted);
        Assert.Equal(220m, await Amount(core.Client, shop));
        Assert.Equal(200m, await Amount(core.Client, list));
        // a brace in the extra filter is text of the condition, not a placeholder
        var braced = await core.Client.GetAsync("api/v1/Prices/count?additionalWhere=" + Uri.EscapeDataString("ViewPreisschluessel.Preisschlkode <> '{LIST}'"));
        Assert.True(braced.IsSuccessStatusCode, await braced.Content.ReadAsStringAsync());
        Assert.Equal(2, await braced.Content.ReadFromJsonAsync<long>());
    }

    [Fact]
    public async Task Article_quantities_give_the_available_stock_per_depot_that_holds_some()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Prices/count")).EnsureSuccessStatusCode();
        // MAIN gets a stock row and EMPTY gets none, so only MAIN may appear in the answer.
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000601", ["FirmaID"] = "001", ["DepotKode"] = "MAIN" });
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000602", ["FirmaID"] = "001", ["DepotKode"] = "EMPTY" });
        // The available stock is expected to be the incoming quantity less the outgoing and
        // reserved ones: 10 - 3 - 2 = 5.
        Row(core.Program, "ARTIKELLAGERSUMMEN", new()
        {
            ["ArtLagerID"] = "00100000000701", ["FirmaID"] = "001", ["ArtID"] = Article, ["DepotID"] = "00100000000601", ["ArtLagerBJahr"] = "2025",
            ["ArtLagerEingangMenge"] = 10, ["ArtLagerAusgangMenge"] = 3, ["ArtLagerReservierteMenge"] = 2,
        });

        var quantities = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Articles/quantities?articleId={Article}");

        var quantity = Assert.Single(quantities.EnumerateArray());
        Assert.Equal("00100000000601", quantity.GetProperty("depositId").GetString());
        Assert.Equal(5m, quantity.GetProperty("quantity").GetDecimal());
    }

    [Fact]
    public async Task Part_lists_post_creates_a_list_and_then_the_next_variant_with_the_old_components()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/PartLists/count")).EnsureSuccessStatusCode();
        Row(core.Program, "MASSEINHEITEN", new() { ["MassID"] = "00100000000801", ["FirmaID"] = "001", ["MassKode"] = "PCS" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "FRAME", ["MassID"] = "00100000000801" });
        Row(core.Program, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000511", ["FirmaID"] = "001", ["ArtID"] = Article, ["ArtTxtNummer"] = 1, ["SprID"] = "DE " });
        Row(core.Program, "SPRACHEN", new() { ["SprID"] = "DE ", ["FirmaID"] = "001" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = "00100000000502", ["FirmaID"] = "001", ["ArtKode"] = "SCREW", ["MassID"] = "00100000000801" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = "00100000000503", ["FirmaID"] = "001", ["ArtKode"] = "NUT", ["MassID"] = "00100000000801" });

        // The lower-case code "frame" still finds the article FRAME, so the article code lookup
        // ignores case. The German description and quantity are given only on this first post.
        var first = await Post(core.Client, "api/v1/PartLists",
            new { articleCode = "frame", descriptionDe = "Rahmen", quantity = 2.0, details = new[] { new { articleCode = "SCREW", position = 1, quantity = 4m } } });
        // A second post for the same article creates a new variant instead of changing the first
        // list. It carries only the new NUT line.
        var second = await Post(core.Client, "api/v1/PartLists",
            new { articleCode = "FRAME", details = new[] { new { articleCode = "NUT", position = 2, quantity = 8m } } });
        var created = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/PartLists/id/{first}");
        var copy = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/PartLists/id/{second}");

        // Only the first list of an article is the main variant, and the copy is not.
        Assert.True(created.GetProperty("mainVariant").GetBoolean());
        Assert.Equal("Rahmen", created.GetProperty("description").GetString());
        Assert.Equal(2.0, created.GetProperty("quantity").GetDouble());
        var screw = Assert.Single(created.GetProperty("details").EnumerateArray());
        Assert.Equal(("SCREW", 4m, "PCS"), (screw.GetProperty("articleCode").GetString(), screw.GetProperty("quantity").GetDecimal(), screw.GetProperty("unitOfMeasure").GetString()));
        Assert.NotEqual(first, second);
        Assert.False(copy.GetProperty("mainVariant").GetBoolean());
        Assert.Equal("Rahmen", copy.GetProperty("description").GetString());
        // The copy keeps the old component SCREW ahead of the newly posted NUT, and takes over the
        // description from the first list.
        Assert.Equal(["SCREW", "NUT"], copy.GetProperty("details").EnumerateArray().Select(q => q.GetProperty("articleCode").GetString()));
    }

    [Fact]
    public async Task Serialnumbers_of_an_automatic_article_are_numbered_on_from_its_highest_and_not_made_twice()
    {
        using var rx = new RxApi();
        // Only an article with serial numbers switched on, automatic numbering and the prefix SN-
        // gets generated numbers.
        Row(rx.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "METER", ["ArtSeriennummer"] = 1, ["ArtSNAutomatisch"] = 1, ["ArtSNVorspann"] = "SN-" });
        Row(rx.Program, "SERIENNUMMERN", new() { ["SNID"] = "00100000000901", ["FirmaID"] = "001", ["ArtID"] = Article, ["SNSeriennummer"] = "SN-7" });
        // SN-20 belongs to another article, so the next number is taken from SN-7 alone and
        // becomes SN-8, not SN-21.
        Row(rx.Program, "SERIENNUMMERN", new() { ["SNID"] = "00100000000902", ["FirmaID"] = "001", ["ArtID"] = "00100000000502", ["SNSeriennummer"] = "SN-20" });

        var number = await rx.Client.GetFromJsonAsync<string>($"api/Serialnumber/number?articleId={Article}");
        var id = await Post(rx.Client, "api/Serialnumber", new { articleId = Article });
        // Posting "sn-8" returns the id created just before, so the number is matched regardless
        // of case and no second row is made.
        var again = await Post(rx.Client, "api/Serialnumber", new { articleId = Article, number = "sn-8" });
        var next = await rx.Client.GetFromJsonAsync<string>($"api/Serialnumber/number?articleId={Article}");

        Assert.Equal("SN-8", number);
        Assert.Equal(14, id.Length);
        Assert.Equal(id, again);
        // With SN-8 now stored, the highest number is 8 and the next proposal is SN-9.
        Assert.Equal("SN-9", next);
    }

    [Fact]
    public async Task Articles_search_finds_an_article_by_its_keyword_with_its_sales_price()
    {
        using var rx = new RxApi();
        // The keyword search is expected to rely on the active module row STI.
        Row(rx.Program, "PROGRAMMMODULE", new() { ["PrgModID"] = "00100000001001", ["PrgModKode"] = "STI", ["PrgModAktiv"] = 1 });
        Row(rx.Program, "SPRACHEN", new() { ["SprID"] = "EN ", ["FirmaID"] = "001" });
        foreach (var (id, code) in new[] { (Article, "P-100"), ("00100000000502", "P-200") })
        {
            Row(rx.Program, "ARTIKEL", new() { ["ArtID"] = id, ["FirmaID"] = "001", ["ArtKode"] = code });
            foreach (var language in new[] { "DE ", "IT ", "EN " })
            {
                // Each text id takes the first 12 characters of the article id, the first letter
                // of the language and the last character of the article id: "00100000000501" with
                // "DE " gives "001000000005D1". This keeps the three texts of both articles
                // unique.
                Row(rx.Program, "ARTIKELTEXTE", new() { ["ArtTxtID"] = id[..12] + language[..1] + id[^1..], ["FirmaID"] = "001", ["ArtID"] = id, ["ArtTxtNummer"] = 1, ["SprID"] = language, ["ArtTxtTextSucheNoHtml"] = "Pumpe" });
            }
        }
        // Both articles have the text "Pumpe", but only the first is linked to this keyword. The
        // search for "kreisel" must therefore find the article through the keyword, by a part of
        // it and regardless of case.
        Row(rx.Program, "STICHWORTLISTE", new() { ["StichwortID"] = "00100000001101", ["FirmaID"] = "001", ["StichwortSuchtext"] = "KREISELPUMPE", ["StichwortHerkunft"] = 1 });
        Row(rx.Program, "STICHWORTVERBINDUNG", new() { ["StichwortVerbID"] = "00100000001201", ["FirmaID"] = "001", ["FkID"] = Article, ["StichwortID"] = "00100000001101" });
        Row(rx.Program, "WAEHRUNGEN", new() { ["WaehrID"] = "00100000000301", ["FirmaID"] = "001", ["WaehrKode"] = "EUR", ["WaehrHauptWaehrung"] = 1 });
        Row(rx.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000401", ["FirmaID"] = "001", ["PreisSchlKode"] = "VK", ["PreisSchlTyp"] = 4 });
        // The sales price of 99.5 is valid between its two dates and has price level 1.
        // readPrice=true has to return it with the article.
        Row(rx.Program, "PREISE", new()
        {
            ["PreisID"] = "00100000001301", ["FirmaID"] = "001", ["ArtID"] = Article, ["WaehrID"] = "00100000000301", ["PreisSchlID"] = "00100000000401",
            ["PreisEbene"] = 1, ["PreisBetrag"] = "99.5", ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2222-02-22 00:00:00",
        });

        var articles = await rx.Client.GetFromJsonAsync<JsonElement>("api/Article?searchtext=kreisel&readPrice=true");

        var article = Assert.Single(articles.EnumerateArray());
        Assert.Equal(Article, article.GetProperty("id").GetString());
        Assert.Equal(99.5m, article.GetProperty("price").GetDecimal());
    }

    [Fact]
    public async Task Orders_line_without_price_unit_takes_the_unit_of_the_articles_price()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Offers/count")).EnsureSuccessStatusCode();
        // The year row spans the document date of today, and the register AU is the one the order
        // names.
        Row(core.Program, "JAHRE", new() { ["JahrID"] = "00100000000101", ["FirmaID"] = "001", ["JahrKode"] = "20000000", ["JahrTyp"] = 1,
            ["JahrDatumBeginn"] = "2000-01-01 00:00:00", ["JahrDatumEnde"] = "2099-12-31 00:00:00" });
        Row(core.Program, "REGISTER", new() { ["RegID"] = "00100000000202", ["FirmaID"] = "001", ["RegArt"] = 303, ["RegKode"] = "AU" });
        Row(core.Program, "KUNDEN", new() { ["KunID"] = "00100000000201", ["FirmaID"] = "001", ["AdrID"] = "00100000000202", ["WaehrID"] = "00100000000301", ["PreisSchlID"] = "00100000000401" });
        // The article has a price unit of 1, while its price row has a unit of 100. The order line
        // should take the 100 from the price.
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "SCREW", ["ArtPreisEinheit"] = 1 });
        Row(core.Program, "PREISE", new()
        {
            ["PreisID"] = "00100000001301", ["FirmaID"] = "001", ["ArtID"] = Article, ["WaehrID"] = "00100000000301", ["PreisSchlID"] = "00100000000401",
            ["PreisEbene"] = 1, ["PreisBetrag"] = "250", ["PreisPreisEinheit"] = 100, ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2222-02-22 00:00:00",
        });

        // The movement sets no price unit and no price, so both have to come from the customer's
        // price key and currency.
        var response = await core.Client.PostAsJsonAsync("api/v1/Orders", new
        {
            register = new { code = "AU" }, documentDate = DateTime.Today.ToString("yyyy-MM-dd"), customerId = "00100000000201",
            movements = new[] { new { article = new { id = Article }, quantity = 300m, priceIncludingVat = false } },
        });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var orderId = (await response.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("orderId").GetString();
        var order = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Orders/id/{orderId}");

        var line = Assert.Single(order.GetProperty("movements").EnumerateArray());
        Assert.Equal(100, line.GetProperty("priceUnit").GetInt32());
        Assert.Equal(250m, line.GetProperty("price").GetDecimal());
    }

    /// <summary>
    /// The body text is the message of a failed assertion. A successful answer is read as a JSON
    /// string, here the new record's id.
    /// </summary>
    private static async Task<string> Post(HttpClient client, string route, object body)
    {
        var response = await client.PostAsJsonAsync(route, body);
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return (await response.Content.ReadFromJsonAsync<string>())!;
    }

    /// <summary>
    /// Reads one price by id and returns its amount.
    /// </summary>
    private static async Task<decimal> Amount(HttpClient client, string priceId) =>
        (await client.GetFromJsonAsync<JsonElement>($"api/v1/Prices/id/{priceId}")).GetProperty("amount").GetDecimal();

    /// <summary>
    /// Adds a row as sqlite3 would, with 0 in every other NOT NULL column of the table.
    /// </summary>
    private static void Row<T>(ProgramsFactory<T> program, string table, Dictionary<string, object> values) where T : class
    {
        // Foreign key checks are off, so a test can insert rows whose referenced rows do not
        // exist.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        // The comparer ignores case, so a column passed in one spelling is not added a second time
        // by its spelling in the schema.
        var row = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
        using (var columns = connection.CreateCommand())
        {
            columns.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1";
            using var reader = columns.ExecuteReader();
            while (reader.Read())
            {
                // TryAdd keeps the values the test passed and sets 0 only in the NOT NULL columns
                // it left out.
                row.TryAdd(reader.GetString(0), 0);
            }
        }
        using var insert = connection.CreateCommand();
        // The table and column names are written into the SQL, while the values are bound as $0,
        // $1 and so on. These follow the order of the keys, and the values are enumerated in the
        // same order.
        insert.CommandText = $"INSERT INTO {table} ({string.Join(", ", row.Keys)}) VALUES ({string.Join(", ", row.Keys.Select((_, i) => "$" + i))})";
        foreach (var (value, i) in row.Values.Select((q, i) => (q, i)))
        {
            insert.Parameters.AddWithValue("$" + i, value);
        }
        insert.ExecuteNonQuery();
    }
}
