/*
 * Checks the Core API's article, measurement unit, barcode, supplier customer number, alternate,
 * deposit data, price, promotion, warehouse deposit and part list routes against a running
 * program. Each test first calls a route of its group and requires success, then writes the rows
 * it needs straight into the program's RADIX.db with Row. It then drives the routes through Get
 * and Send, which fail the test on any error status, and asserts on the JSON that comes back.
 * Tests about refusals call the client directly instead, because they expect a failing status.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// One test a job of the Core API's article, price, promotion, warehouse and part list routes
/// (those no other test calls), through the route on the real program and a new stand-in database.
/// </summary>
public class ArticleWarehouseJobsTests
{
    /// <summary>
    /// ArtID of the company 001 article most tests insert; Other is a second article of the same
    /// company, for tests that need two.
    /// </summary>
    private const string Article = "00100000000501";
    private const string Other = "00100000000502";

    [Fact]
    public async Task Articles_post_then_count_list_get_and_patch()
    {
        // Each test owns its CoreApi and disposes it with the using, so rows and ids written here
        // do not carry over into another test.
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/count")).EnsureSuccessStatusCode();
        // The unit, currency, price key and languages that the article post resolves by code:
        // "pcs" finds MassKode PCS, and the price's "VK" and "EUR" find the key and the main
        // currency.
        Row(core.Program, "MASSEINHEITEN", new() { ["MassID"] = "00100000000801", ["FirmaID"] = "001", ["MassKode"] = "PCS" });
        Row(core.Program, "WAEHRUNGEN", new() { ["WaehrID"] = "00100000000601", ["FirmaID"] = "001", ["WaehrKode"] = "EUR", ["WaehrHauptWaehrung"] = 1 });
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000401", ["FirmaID"] = "001", ["PreisSchlKode"] = "VK" });
        // SprID is written padded to three characters, the same form the description is answered
        // with later ("IT "); SprReihenfolge puts DE before IT.
        Row(core.Program, "SPRACHEN", new() { ["SprID"] = "DE ", ["FirmaID"] = "001", ["SprReihenfolge"] = "1" });
        Row(core.Program, "SPRACHEN", new() { ["SprID"] = "IT ", ["FirmaID"] = "001", ["SprReihenfolge"] = "2" });

        // a text in Italian only: the user (German) finds the article all the same
        var id = await Send(core.Client, HttpMethod.Post, "api/v1/Articles",
            new { code = "PUMP", measurementUnitCode = "pcs", model = "P1", descriptions = new[] { new { language = "IT", text = "Pompa" } } });
        // Code matching ignores case: "pump" counts the article stored as PUMP.
        var count = (await Get(core.Client, "api/v1/Articles/count?code=pump")).GetInt64();
        // skip and take do not narrow the count: with one match and skip=1, take=1 the count is
        // still 1.
        var countOfPage = (await Get(core.Client, "api/v1/Articles/count?code=pump&skip=1&take=1")).GetInt64();
        var list = await Get(core.Client, "api/v1/Articles/list");
        // a brace in the extra filter is text of the condition, not a placeholder
        var braced = await Get(core.Client, "api/v1/Articles/list?additionalWhere=" + Uri.EscapeDataString("Viewartikel.Artkode <> '{PUMP}'"));
        var all = await Get(core.Client, "api/v1/Articles?model=P1");
        // The patch sends only id and model; the article read back must still carry the unit that
        // was resolved at the post.
        await Send(core.Client, HttpMethod.Patch, "api/v1/Articles", new { id, model = "P2" });
        var article = await Get(core.Client, $"api/v1/Articles/id/{id}");
        // Posted after the count and list calls, so VALVE does not change their single results;
        // its price is resolved through key VK and currency EUR from the rows above.
        var priced = await Send(core.Client, HttpMethod.Post, "api/v1/Articles", new { code = "VALVE", measurementUnitCode = "pcs", prices = new[] { new { pricekey = "VK", currency = "EUR", amount = 12.5m } } });
        var prices = await Get(core.Client, $"api/v1/Articles/id/{priced}/prices");

        Assert.Equal(1, count);
        Assert.Equal(1, countOfPage);
        Assert.Equal("PUMP", Assert.Single(list.EnumerateArray()).GetProperty("code").GetString());
        // The condition Artkode <> '{PUMP}' holds for PUMP, so the one article comes back with the
        // braces taken as plain text.
        Assert.Equal("PUMP", Assert.Single(braced.EnumerateArray()).GetProperty("code").GetString());
        Assert.Equal(id, Assert.Single(all.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("P2", article.GetProperty("model").GetString());
        // The unit is answered as the MASSEINHEITEN row: the code "pcs" given at the post became
        // MassID 00100000000801.
        Assert.Equal("00100000000801", article.GetProperty("measurementUnit").GetProperty("id").GetString());
        Assert.Equal(12.5m, Assert.Single(prices.EnumerateArray()).GetProperty("amount").GetDecimal());
        var description = Assert.Single(article.GetProperty("descriptions").EnumerateArray());
        Assert.Equal("IT ", description.GetProperty("language").GetString());
        Assert.Contains("Pompa", description.GetProperty("textHtml").GetString());
    }

    [Fact]
    public async Task Articles_measurement_units_post_get_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/measurementUnits")).EnsureSuccessStatusCode();
        // Two units, so the patch can move the link from PCS to BOX.
        Row(core.Program, "MASSEINHEITEN", new() { ["MassID"] = "00100000000801", ["FirmaID"] = "001", ["MassKode"] = "PCS" });
        Row(core.Program, "MASSEINHEITEN", new() { ["MassID"] = "00100000000802", ["FirmaID"] = "001", ["MassKode"] = "BOX" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });

        // type and conversation are the route's own field names; the patch later changes type 1 to
        // 3 and conversation 1 to 12.
        var id = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/measurementUnits",
            new { articleId = Article, measurementUnit = new { code = "PCS" }, type = 1, conversation = 1m });
        await Send(core.Client, HttpMethod.Patch, "api/v1/Articles/measurementUnits", new { id, measurementUnit = new { code = "BOX" }, conversation = 12m, type = 3 });
        var ofArticle = await Get(core.Client, $"api/v1/Articles/id/{Article}/measurementUnits");
        // measurementUnitCode matches without case: "box" finds the link that now points to BOX.
        var byCode = await Get(core.Client, "api/v1/Articles/measurementUnits?measurementUnitCode=box");
        var unit = await Get(core.Client, $"api/v1/Articles/measurementUnits/id/{id}");
        var deleted = await Send(core.Client, HttpMethod.Delete, "api/v1/Articles/measurementUnits", new { id });
        var after = await Get(core.Client, $"api/v1/Articles/id/{Article}/measurementUnits");

        Assert.Equal(id, Assert.Single(ofArticle.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(id, Assert.Single(byCode.EnumerateArray()).GetProperty("id").GetString());
        // The type comes back as an enum name: the 3 sent by the patch is answered as
        // "SalesPurchasing".
        Assert.Equal(("BOX", 12m, "SalesPurchasing"), (unit.GetProperty("measurementUnit").GetProperty("code").GetString(), unit.GetProperty("conversation").GetDecimal(), unit.GetProperty("type").GetString()));
        // The delete route answers a JSON boolean, which Send returns as the raw text "true".
        Assert.Equal("true", deleted);
        Assert.Equal(0, after.GetArrayLength());
    }

    [Fact]
    public async Task Articles_barcodes_post_get_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/barcodes")).EnsureSuccessStatusCode();
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });

        // Each post answers the new id as a JSON string, which Send unwraps to the bare id.
        var first = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/barcodes", new { articleId = Article, barcode = "4001" });
        var second = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/barcodes", new { articleId = Article, barcode = "4002" });
        await Send(core.Client, HttpMethod.Patch, "api/v1/Articles/barcodes", new { id = first, barcode = "4009" });
        var ofArticle = await Get(core.Client, $"api/v1/Articles/id/{Article}/barcodes");
        var byCode = await Get(core.Client, "api/v1/Articles/barcodes?barcode=4009");
        var barcode = await Get(core.Client, $"api/v1/Articles/barcodes/id/{second}");
        await Send(core.Client, HttpMethod.Delete, "api/v1/Articles/barcodes", new { id = first });
        var after = await Get(core.Client, $"api/v1/Articles/id/{Article}/barcodes");

        Assert.Equal(2, ofArticle.GetArrayLength());
        Assert.Equal(first, Assert.Single(byCode.EnumerateArray()).GetProperty("id").GetString());
        // Positions count up per article in posting order, so the second barcode has 2; the patch
        // of the first does not change it.
        Assert.Equal(("4002", 2), (barcode.GetProperty("barcode").GetString(), barcode.GetProperty("position").GetInt32()));
        Assert.Equal(second, Assert.Single(after.EnumerateArray()).GetProperty("id").GetString());

        // a barcode of another company is neither changed nor deleted, and its article takes no new one
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = "00200000000501", ["FirmaID"] = "002", ["ArtKode"] = "PUMP" });
        // The foreign article and barcode are written with Row; the three requests below are
        // checked only for failing, not for a particular status code.
        Row(core.Program, "ARTIKELBARCODE", new() { ["ArtBarcID"] = "00200000000701", ["FirmaID"] = "002", ["ArtID"] = "00200000000501", ["ArtBarcBarcode"] = "9001", ["ArtBarcPosition"] = 1 });
        var foreignPost = await core.Client.PostAsJsonAsync("api/v1/Articles/barcodes", new { articleId = "00200000000501", barcode = "9002" });
        Assert.False(foreignPost.IsSuccessStatusCode);
        var foreignPatch = await core.Client.PatchAsJsonAsync("api/v1/Articles/barcodes", new { id = "00200000000701", barcode = "9009" });
        Assert.False(foreignPatch.IsSuccessStatusCode);
        // System.Net.Http.Json offers no JSON delete helper, so the delete with a body is built as
        // a request message, as Send does.
        var foreignDelete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Articles/barcodes") { Content = JsonContent.Create(new { id = "00200000000701" }) });
        Assert.False(foreignDelete.IsSuccessStatusCode);
    }

    [Fact]
    public async Task Articles_barcodes_post_refuses_a_barcode_the_company_has_already()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/barcodes")).EnsureSuccessStatusCode();
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });
        // A second article of the same company, so the test shows the duplicate is refused across
        // articles, not only within one.
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Other, ["FirmaID"] = "001", ["ArtKode"] = "VALVE" });

        await Send(core.Client, HttpMethod.Post, "api/v1/Articles/barcodes", new { articleId = Article, barcode = "4001" });
        var response = await core.Client.PostAsJsonAsync("api/v1/Articles/barcodes", new { articleId = Other, barcode = "4001" });

        Assert.False(response.IsSuccessStatusCode);
        // The refusal carries the route's German message in the response body.
        Assert.Contains("Barcode bereits vorhanden", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Articles_supplier_customer_numbers_post_get_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/supplierCustomerNumbers")).EnsureSuccessStatusCode();
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });

        // No row is written for supplier 00100000000901; the number is stored with the id as
        // given.
        var id = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/supplierCustomerNumbers",
            new { articleId = Article, supplierId = "00100000000901", code = "L-17" });
        await Send(core.Client, HttpMethod.Patch, "api/v1/Articles/supplierCustomerNumbers", new { id, code = "L-18" });
        // The article's route ends in supplierCustomerNumber, singular, while the other routes of
        // this group use the plural.
        var ofArticle = await Get(core.Client, $"api/v1/Articles/id/{Article}/supplierCustomerNumber");
        // Both filters apply, and code matches without case: "l-18" finds L-18.
        var bySupplier = await Get(core.Client, "api/v1/Articles/supplierCustomerNumbers?supplierId=00100000000901&code=l-18");
        var number = await Get(core.Client, $"api/v1/Articles/supplierCustomerNumbers/id/{id}");
        await Send(core.Client, HttpMethod.Delete, "api/v1/Articles/supplierCustomerNumbers", new { id });
        var after = await Get(core.Client, $"api/v1/Articles/id/{Article}/supplierCustomerNumber");

        Assert.Equal(id, Assert.Single(ofArticle.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(id, Assert.Single(bySupplier.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(("L-18", "00100000000901"), (number.GetProperty("code").GetString(), number.GetProperty("supplierId").GetString()));
        Assert.Equal(0, after.GetArrayLength());
    }

    [Fact]
    public async Task Articles_alternates_post_get_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/alternates")).EnsureSuccessStatusCode();
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Other, ["FirmaID"] = "001", ["ArtKode"] = "PUMP2" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = "00100000000503", ["FirmaID"] = "001", ["ArtKode"] = "PUMP3" });

        var first = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/alternates", new { articleId = Article, articleId_Alternate = Other });
        // The same pair posted twice gives two entries with two ids; the route accepts the
        // duplicate.
        var second = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/alternates", new { articleId = Article, articleId_Alternate = Other });
        await Send(core.Client, HttpMethod.Patch, "api/v1/Articles/alternates", new { id = second, articleId_Alternate = "00100000000503", isSparePart = true });
        var ofArticle = await Get(core.Client, $"api/v1/Articles/id/{Article}/alternates");
        // code_Alternate matches the alternate article's ArtKode without case, so "pump3" finds
        // the entry the patch pointed at PUMP3.
        var byCode = await Get(core.Client, "api/v1/Articles/alternates?code_Alternate=pump3");
        var alternate = await Get(core.Client, $"api/v1/Articles/alternates/id/{second}");
        await Send(core.Client, HttpMethod.Delete, "api/v1/Articles/alternates", new { id = first });
        var after = await Get(core.Client, $"api/v1/Articles/id/{Article}/alternates");

        // Entries of the article come back in posting order, first before second.
        Assert.Equal([first, second], ofArticle.EnumerateArray().Select(q => q.GetProperty("id").GetString()));
        Assert.Equal(second, Assert.Single(byCode.EnumerateArray()).GetProperty("id").GetString());
        // The patch replaced the alternate article and set isSparePart, while sequence keeps 2,
        // the place the second post gave it.
        Assert.Equal(("PUMP3", true, 2), (alternate.GetProperty("code_Alternate").GetString(), alternate.GetProperty("isSparePart").GetBoolean(), alternate.GetProperty("sequence").GetInt32()));
        Assert.Equal(second, Assert.Single(after.EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Articles_deposit_data_post_get_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/depositData")).EnsureSuccessStatusCode();
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000601", ["FirmaID"] = "001", ["DepotKode"] = "MAIN" });
        // DepotSummeJeStellplatz = 1 makes SHELF a deposit with storing positions, and A-1 is its
        // one position; MAIN has neither the flag nor a position.
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000602", ["FirmaID"] = "001", ["DepotKode"] = "SHELF", ["DepotSummeJeStellplatz"] = 1 });
        Row(core.Program, "STELLPLAETZE", new() { ["StplID"] = "00100000000611", ["FirmaID"] = "001", ["DepotID"] = "00100000000602", ["StplKode"] = "A-1" });

        var id = await Send(core.Client, HttpMethod.Post, "api/v1/Articles/depositData",
            new { articleId = Article, depositId = "00100000000601", minQuantityDeposit = 2m, maxQuantityDeposit = 9m });
        // The patch moves the entry to SHELF and names its storing position; maxQuantityDeposit is
        // not sent and keeps 9 from the post.
        await Send(core.Client, HttpMethod.Patch, "api/v1/Articles/depositData",
            new { id, depositId = "00100000000602", storingPositionId = "00100000000611", maxQuantityStoringposition = 4m });
        var ofArticle = await Get(core.Client, $"api/v1/Articles/id/{Article}/depositData");
        // The deposit filter sees the entry under SHELF, the deposit set by the patch.
        var byDeposit = await Get(core.Client, "api/v1/Articles/depositData?depositId=00100000000602");
        var data = await Get(core.Client, $"api/v1/Articles/depositData/id/{id}");
        await Send(core.Client, HttpMethod.Delete, "api/v1/Articles/depositData", new { id });
        var after = await Get(core.Client, $"api/v1/Articles/id/{Article}/depositData");

        Assert.Equal(id, Assert.Single(ofArticle.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(id, Assert.Single(byDeposit.EnumerateArray()).GetProperty("id").GetString());
        // The position code is trimmed before comparing, so padding of the stored code does not
        // matter.
        Assert.Equal(("A-1", 9m, 4m), (data.GetProperty("stockposition").GetProperty("code").GetString()?.Trim(), data.GetProperty("maxQuantityDeposit").GetDecimal(), data.GetProperty("maxQuantityStoringposition").GetDecimal()));
        Assert.Equal(0, after.GetArrayLength());
    }

    [Fact]
    public async Task Articles_deposit_data_post_refuses_a_deposit_with_stock_positions_without_one()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Articles/depositData")).EnsureSuccessStatusCode();
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "PUMP" });
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000602", ["FirmaID"] = "001", ["DepotKode"] = "SHELF", ["DepotSummeJeStellplatz"] = 1 });

        // No storingPositionId for a deposit whose DepotSummeJeStellplatz is 1: the post must fail
        // and name the missing field.
        var response = await core.Client.PostAsJsonAsync("api/v1/Articles/depositData", new { articleId = Article, depositId = "00100000000602" });

        Assert.False(response.IsSuccessStatusCode);
        Assert.Contains("StoringpositionId must set", await response.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task Prices_of_a_customer_supplier_article_and_promotion_list_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Prices/count")).EnsureSuccessStatusCode();
        Row(core.Program, "SPRACHEN", new() { ["SprID"] = "DE ", ["FirmaID"] = "001" });
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000401", ["FirmaID"] = "001", ["PreisSchlKode"] = "VK" });
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000402", ["FirmaID"] = "001", ["PreisSchlKode"] = "EK" });
        // An EK price of Other: it must stay out of every VK query and of Article's price lists.
        Row(core.Program, "PREISE", new() { ["PreisID"] = "00100000001305", ["FirmaID"] = "001", ["ArtID"] = Other, ["PreisSchlID"] = "00100000000402", ["PreisBetrag"] = 7,
            ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2222-02-22 00:00:00" });
        // Each VK price is tied by one column only, so each owner route should find exactly one:
        // 1301 for the article, 1302 the customer, 1303 the supplier, 1304 the promotion.
        var prices = new[] { ("00100000001301", "ArtID", Article), ("00100000001302", "KunID", "00100000000201"), ("00100000001303", "LiefID", "00100000000202"), ("00100000001304", "PreisAktID", "00100000000203") };
        foreach (var (id, column, value) in prices)
        {
            // The validity runs from 2000 to 2222 so the price counts on any day the test runs;
            // none of the owners exists as a row, which Row allows with foreign keys off.
            Row(core.Program, "PREISE", new() { ["PreisID"] = id, ["FirmaID"] = "001", [column] = value, ["PreisSchlID"] = "00100000000401", ["PreisBetrag"] = 5,
                ["PreisDatumVon"] = "2000-01-01 00:00:00", ["PreisDatumBis"] = "2222-02-22 00:00:00" });
        }

        // priceKeyId filters by PreisSchlID: the four VK prices match and the EK price 1305 does
        // not, so both list and count give 4.
        var all = await Get(core.Client, "api/v1/Prices?priceKeyId=00100000000401");
        var countOfKey = (await Get(core.Client, "api/v1/Prices/count?priceKeyId=00100000000401")).GetInt64();
        // The list form answers the key's code and the amount as code and value, as the assert on
        // 1302 shows.
        var list = await Get(core.Client, "api/v1/Prices/list?customerId=00100000000201");
        var ofCustomer = await Get(core.Client, "api/v1/Prices/customerId/00100000000201");
        var ofSupplier = await Get(core.Client, "api/v1/Prices/supplierId/00100000000202");
        var ofArticle = await Get(core.Client, $"api/v1/Prices/articleId/{Article}");
        // The same price of Article is reached through both the Prices and the Articles route;
        // 1304 through the Promotions route.
        var ofArticleRoute = await Get(core.Client, $"api/v1/Articles/id/{Article}/prices");
        var ofPromotion = await Get(core.Client, "api/v1/Promotions/id/00100000000203/prices");
        // After deleting 1301 the article has no price left, since 1305 belongs to Other.
        var deleted = await Send(core.Client, HttpMethod.Delete, "api/v1/Prices", new { id = "00100000001301" });
        var after = await Get(core.Client, $"api/v1/Prices/articleId/{Article}");

        Assert.Equal(4, all.GetArrayLength());
        Assert.Equal(4, countOfKey);
        var item = Assert.Single(list.EnumerateArray());
        Assert.Equal(("00100000001302", "VK", 5m), (item.GetProperty("id").GetString(), item.GetProperty("code").GetString(), item.GetProperty("value").GetDecimal()));
        Assert.Equal("00100000001302", Assert.Single(ofCustomer.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("00100000001303", Assert.Single(ofSupplier.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("00100000001301", Assert.Single(ofArticle.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("00100000001301", Assert.Single(ofArticleRoute.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("00100000001304", Assert.Single(ofPromotion.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("true", deleted);
        Assert.Equal(0, after.GetArrayLength());
    }

    [Fact]
    public async Task Promotions_post_count_list_get_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Promotions/count")).EnsureSuccessStatusCode();
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000401", ["FirmaID"] = "001", ["PreisSchlKode"] = "VK" });
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00100000000402", ["FirmaID"] = "001", ["PreisSchlKode"] = "SHOP" });

        // The price key is given by code without case ("vk" finds VK), and the code "spring" is
        // stored upper-cased, as the asserts on SPRING show.
        var spring = await Send(core.Client, HttpMethod.Post, "api/v1/Promotions", new { code = "spring", descriptionDe = "Frühling", priceKey = "vk" });
        var winter = await Send(core.Client, HttpMethod.Post, "api/v1/Promotions", new { code = "winter", descriptionDe = "Winter", priceKey = "VK" });
        // The patch changes the key and German description of spring only; winter keeps VK and
        // "Winter".
        await Send(core.Client, HttpMethod.Patch, "api/v1/Promotions", new { id = spring, priceKey = "shop", descriptionDe = "Frühjahr" });
        var count = (await Get(core.Client, "api/v1/Promotions/count")).GetInt64();
        var list = await Get(core.Client, "api/v1/Promotions/list?take=1");
        var all = await Get(core.Client, "api/v1/Promotions");
        var promotion = await Get(core.Client, $"api/v1/Promotions/id/{spring}");
        // searchText matches the description ignoring case, umlaut included: "FRÜH" finds
        // "Frühjahr" and not "Winter".
        var found = await Get(core.Client, "api/v1/Promotions?searchText=FRÜH");
        await Send(core.Client, HttpMethod.Delete, "api/v1/Promotions", new { id = winter });
        var after = (await Get(core.Client, "api/v1/Promotions/count")).GetInt64();

        Assert.Equal(2, count);
        // take=1 returns SPRING alone, and list[0] reads the same element that Assert.Single
        // checked.
        Assert.Equal(("SPRING", "Frühjahr"), (Assert.Single(list.EnumerateArray()).GetProperty("code").GetString(), list[0].GetProperty("description").GetString()));
        // Without paging both promotions come back, SPRING before WINTER.
        Assert.Equal(["SPRING", "WINTER"], all.EnumerateArray().Select(q => q.GetProperty("code").GetString()));
        Assert.Equal(("Frühjahr", "SHOP"), (promotion.GetProperty("description").GetString(), promotion.GetProperty("priceKey").GetString()));
        Assert.Equal("SPRING", Assert.Single(found.EnumerateArray()).GetProperty("code").GetString());
        Assert.Equal(1, after);
    }

    [Fact]
    public async Task Promotions_post_refuses_a_price_key_the_company_does_not_have()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Promotions/count")).EnsureSuccessStatusCode();
        // The only VK key belongs to company 002, so the post naming "VK" must fail and leave no
        // promotion behind.
        Row(core.Program, "PREISSCHLUESSEL", new() { ["PreisSchlID"] = "00200000000401", ["FirmaID"] = "002", ["PreisSchlKode"] = "VK" });

        var response = await core.Client.PostAsJsonAsync("api/v1/Promotions", new { code = "spring", priceKey = "VK" });

        Assert.False(response.IsSuccessStatusCode);
        Assert.Equal(0, (await Get(core.Client, "api/v1/Promotions/count")).GetInt64());
    }

    [Fact]
    public async Task Warehouse_deposits_lists_the_company_deposits_by_code()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Warehouse/deposits")).EnsureSuccessStatusCode();
        // SHELF is written before MAIN, so the order MAIN, SHELF in the answer comes from the
        // route, not from insertion; OTHER, of company 002, must not appear.
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000602", ["FirmaID"] = "001", ["DepotKode"] = "SHELF", ["DepotSummeJeStellplatz"] = 1 });
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00100000000601", ["FirmaID"] = "001", ["DepotKode"] = "MAIN" });
        Row(core.Program, "DEPOTS", new() { ["DepotID"] = "00200000000601", ["FirmaID"] = "002", ["DepotKode"] = "OTHER" });

        var all = await Get(core.Client, "api/v1/Warehouse/deposits");
        var byCode = await Get(core.Client, "api/v1/Warehouse/deposits?code=shelf");

        Assert.Equal(["MAIN", "SHELF"], all.EnumerateArray().Select(q => q.GetProperty("code").GetString()?.Trim()));
        var shelf = Assert.Single(byCode.EnumerateArray());
        // The SHELF row's DepotSummeJeStellplatz = 1 is answered as isStockpositionActive true.
        Assert.True(shelf.GetProperty("isStockpositionActive").GetBoolean());
    }

    [Fact]
    public async Task Part_lists_query_list_and_details_post_patch_and_delete()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/PartLists/count")).EnsureSuccessStatusCode();
        Row(core.Program, "MASSEINHEITEN", new() { ["MassID"] = "00100000000801", ["FirmaID"] = "001", ["MassKode"] = "PCS" });
        Row(core.Program, "MASSEINHEITEN", new() { ["MassID"] = "00100000000802", ["FirmaID"] = "001", ["MassKode"] = "BOX" });
        // Every article has MassID PCS; the detail post below changes the unit to BOX for NUT
        // only.
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Article, ["FirmaID"] = "001", ["ArtKode"] = "FRAME", ["MassID"] = "00100000000801" });
        // A German text row of FRAME, next to the SPRACHEN row DE, so the part list's description
        // has an article text to go with.
        Row(core.Program, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000511", ["FirmaID"] = "001", ["ArtID"] = Article, ["ArtTxtNummer"] = 1, ["SprID"] = "DE " });
        Row(core.Program, "SPRACHEN", new() { ["SprID"] = "DE ", ["FirmaID"] = "001" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = Other, ["FirmaID"] = "001", ["ArtKode"] = "SCREW", ["MassID"] = "00100000000801" });
        Row(core.Program, "ARTIKEL", new() { ["ArtID"] = "00100000000503", ["FirmaID"] = "001", ["ArtKode"] = "NUT", ["MassID"] = "00100000000801" });
        // The part list is posted with its first detail inline; later details go through the
        // detail route.
        var partList = await Send(core.Client, HttpMethod.Post, "api/v1/PartLists",
            new { articleCode = "FRAME", descriptionDe = "Rahmen", details = new[] { new { articleCode = "SCREW", position = 1, quantity = 4m } } });

        // articleCode and unitOfMeasure resolve without case: "nut" and "box" are answered as NUT
        // and BOX.
        var nut = await Send(core.Client, HttpMethod.Post, "api/v1/PartLists/detail",
            new { partListId = partList, articleCode = "nut", position = 2, quantity = 3m, unitOfMeasure = "box", conversionFactorQuantity = 6m });
        var created = await Get(core.Client, $"api/v1/PartLists/id/{partList}");
        // The post answers only the part list's id, so the inline SCREW detail's id is read back
        // from the part list by article code.
        var screw = created.GetProperty("details").EnumerateArray().Single(q => q.GetProperty("articleCode").GetString() == "SCREW").GetProperty("id").GetString();
        // The patch sends only the quantity; unit BOX and factor 6 stay from the post, as the
        // assert on the detail shows.
        await Send(core.Client, HttpMethod.Patch, "api/v1/PartLists/detail", new { id = nut, quantity = 5m });
        await Send(core.Client, HttpMethod.Delete, "api/v1/PartLists/detail", new { id = screw });
        var byArticle = await Get(core.Client, "api/v1/PartLists?articleCode=FRAME");
        var list = await Get(core.Client, "api/v1/PartLists/list");

        var detail = Assert.Single(Assert.Single(byArticle.EnumerateArray()).GetProperty("details").EnumerateArray());
        Assert.Equal(("NUT", 5m, "BOX", 6m), (detail.GetProperty("articleCode").GetString(), detail.GetProperty("quantity").GetDecimal(), detail.GetProperty("unitOfMeasure").GetString(), detail.GetProperty("conversionFactorQuantity").GetDecimal()));
        Assert.Equal(("FRAME", "Rahmen"), (Assert.Single(list.EnumerateArray()).GetProperty("articleCode").GetString(), list[0].GetProperty("description").GetString()));

        // without a position the detail goes after the last one
        var last = await Send(core.Client, HttpMethod.Post, "api/v1/PartLists/detail", new { partListId = partList, articleCode = "SCREW", quantity = 1m });
        var details = (await Get(core.Client, $"api/v1/PartLists/id/{partList}")).GetProperty("details");
        // After SCREW at position 1 was deleted only NUT at 2 remains; the new detail gets 3, one
        // past the highest position, not the count of details plus one, which would be 2.
        Assert.Equal(3, details.EnumerateArray().Single(q => q.GetProperty("id").GetString() == last).GetProperty("position").GetInt32());
    }

    /// <summary>
    /// A failing status fails the test with the response body as its message, so the server's error
    /// text shows in the test output.
    /// </summary>
    private static async Task<JsonElement> Get(HttpClient client, string route)
    {
        var response = await client.GetAsync(route);
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        return await response.Content.ReadFromJsonAsync<JsonElement>();
    }

    /// <summary>
    /// Sends the body as JSON with any method, DELETE included, and checks for success like Get.
    /// </summary>
    private static async Task<string> Send(HttpClient client, HttpMethod method, string route, object body)
    {
        var response = await client.SendAsync(new HttpRequestMessage(method, route) { Content = JsonContent.Create(body) });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var text = await response.Content.ReadAsStringAsync();
        // A JSON string answer such as "\"00100000000701\"" becomes the bare id; any other answer
        // stays raw, so a boolean arrives as "true".
        return text.StartsWith('"') ? JsonSerializer.Deserialize<string>(text)! : text;
    }

    /// <summary>
    /// Adds a row as sqlite3 would, with 0 in every other NOT NULL column of the table.
    /// </summary>
    private static void Row<T>(ProgramsFactory<T> program, string table, Dictionary<string, object> values) where T : class
    {
        // Opens the program's database file directly, with foreign key checks off, so rows may
        // name parents that are not there, as the prices test does with customers and suppliers.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        // Case-insensitive keys, so a NOT NULL column given in other casing, such as artid for
        // ArtID, is not added a second time.
        var row = new Dictionary<string, object>(values, StringComparer.OrdinalIgnoreCase);
        using (var columns = connection.CreateCommand())
        {
            // Lists the table's NOT NULL columns; TryAdd gives each one the caller left out a 0
            // and never overwrites a given value. The table name goes into the text as passed.
            columns.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1";
            using var reader = columns.ExecuteReader();
            while (reader.Read())
            {
                row.TryAdd(reader.GetString(0), 0);
            }
        }
        using var insert = connection.CreateCommand();
        // The column list and placeholders $0, $1, … follow the dictionary's key order, and the
        // values below are bound in the same order, since a Dictionary enumerates Keys and Values
        // alike; {MassID, FirmaID, MassKode} gives VALUES ($0, $1, $2).
        insert.CommandText = $"INSERT INTO {table} ({string.Join(", ", row.Keys)}) VALUES ({string.Join(", ", row.Keys.Select((_, i) => "$" + i))})";
        foreach (var (value, i) in row.Values.Select((q, i) => (q, i)))
        {
            insert.Parameters.AddWithValue("$" + i, value);
        }
        insert.ExecuteNonQuery();
    }
}
