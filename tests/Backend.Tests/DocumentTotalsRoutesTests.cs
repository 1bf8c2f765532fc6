using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// A change of a document's movement calculates the document again (PackBerechnungen): the
/// movements' totals and the document's invoice discount, VAT base, VAT and VAT table, read back
/// through the document's query route.
/// </summary>
public class DocumentTotalsRoutesTests
{
    [Fact]
    public async Task Orders_movement_patch_calculates_the_totals_of_the_order()
    {
        // A first request is made before any row is written. Insert reads each table's columns
        // from the database file, so the tables must already exist.
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Orders/count")).EnsureSuccessStatusCode();
        Insert(core, "MWSTKODES", new() { ["MwStID"] = "00100000000301", ["FirmaID"] = "001", ["MwStKode"] = "22", ["MwStProzent"] = 22 });
        Insert(core, "DOKUMENTE", new() { ["DokID"] = "00100000000401", ["FirmaID"] = "001", ["DokRechnungsRabattAbsOW"] = 4.70 });
        Insert(core, "AUFTRAEGE", new() { ["AufID"] = "00100000000501", ["FirmaID"] = "001", ["DokID"] = "00100000000401", ["AufNummer"] = 1 });
        // 3 x 10.00 less 10 %, and 12.20 with VAT a piece.
        Insert(core, "AUFTRAEGEBEWEGUNGEN", new() { ["AufBewID"] = "00100000000601", ["FirmaID"] = "001", ["AufID"] = "00100000000501", ["MwStID"] = "00100000000301",
            ["AufBewPosition"] = 1, ["AufBewMenge"] = 3, ["AufBewPreisEinheit"] = 1, ["AufBewPreisOW"] = 10, ["AufBewZeilenRabatt1"] = 10 });
        // Its price is given with VAT (AufBewPreisEingabeInkl = 1), so the net price is worked
        // back from it: 12.20 / 1.22 = 10.00.
        Insert(core, "AUFTRAEGEBEWEGUNGEN", new() { ["AufBewID"] = "00100000000602", ["FirmaID"] = "001", ["AufID"] = "00100000000501", ["MwStID"] = "00100000000301",
            ["AufBewPosition"] = 2, ["AufBewMenge"] = 1, ["AufBewPreisEinheit"] = 1, ["AufBewPreisInklOW"] = 12.20, ["AufBewPreisEingabeInkl"] = 1 });

        // Only the second movement changes, from quantity 1 to 2. The assertions show that the
        // whole document is calculated again.
        var response = await core.Client.PatchAsJsonAsync("api/v1/Orders/movement", new { id = "00100000000602", quantity = 2 });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        var order = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Orders/id/00100000000501");

        var movements = order.GetProperty("movements").EnumerateArray().ToList();
        // 3 x 10.00 less 10 % = 27.00, and 2 x 10.00 = 20.00. With 22 % VAT these become 32.94 and
        // 24.40.
        Assert.Equal([27.00m, 20.00m], movements.Select(q => q.GetProperty("amount").GetDecimal()));
        Assert.Equal([32.94m, 24.40m], movements.Select(q => q.GetProperty("amountIncludingVat").GetDecimal()));
        Assert.Equal(10.00m, movements[1].GetProperty("price").GetDecimal());
        // The invoice discount is kept as an absolute amount: 27.00 + 20.00 - 4.70 = 42.30 is the
        // VAT base.
        Assert.Equal(4.70m, order.GetProperty("totalInvoiceDiscount").GetDecimal());
        Assert.Equal(42.30m, order.GetProperty("amount").GetDecimal());
        // 22 % of 42.30 is 9.306, which is rounded to 9.31.
        Assert.Equal(9.31m, order.GetProperty("amountVat").GetDecimal());
        // Both movements use the same VAT code, so the VAT table holds a single row equal to the
        // document totals.
        var tax = Assert.Single(order.GetProperty("taxes").EnumerateArray());
        Assert.Equal(42.30m, tax.GetProperty("amount").GetDecimal());
        Assert.Equal(9.31m, tax.GetProperty("amountVat").GetDecimal());
    }

    /// <summary>
    /// A row of the given values; every other column that may not be NULL is 0.
    /// </summary>
    private static void Insert(CoreApi core, string table, Dictionary<string, object> values)
    {
        // This connection keeps foreign keys on, unlike the helpers of the other tests.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(core.Program.Folder, "RADIX.db")}");
        connection.Open();
        using var columns = connection.CreateCommand();
        // Only NOT NULL columns without a default that are not the key get a 0. TryAdd leaves the
        // given values as they are. It also adds to the caller's dictionary, which is why each
        // call passes a new one.
        columns.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL AND pk = 0";
        using (var reader = columns.ExecuteReader())
        {
            while (reader.Read())
            {
                values.TryAdd(reader.GetString(0), 0);
            }
        }
        using var insert = connection.CreateCommand();
        // Parameters are numbered $0, $1 … in key order. Keys and Values of the same Dictionary
        // enumerate in the same order, so each value lands in its column.
        insert.CommandText = $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + i))})";
        insert.Parameters.AddRange(values.Values.Select((q, i) => new SqliteParameter("$" + i, q)));
        insert.ExecuteNonQuery();
    }
}
