/*
 * Checks routes of both programs whose results depend on rows written straight into the database.
 * RxApi tests start logged in as ANNA and add EINSTELLUNGEN or ZUGRIFFSLEVEL rows. CoreApi tests
 * first send one request so the schema exists before seeding. Setting is the shared start of
 * INSERTs into EINSTELLUNGEN that tests finish with their value tuples. Insert fills each required
 * column a test leaves out with 0, so tests name only the columns that matter.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Routes that rest on the company's settings (EINSTELLUNGEN, PackAcslib), the access levels of
/// users (ZUGRIFFSLEVEL, PackZugriff), the numbers of a register (PackRegisternummern) and the
/// plain text of RTF notes (PackRtf), on a new stand-in database.
/// </summary>
public class SettingsAccessRoutesTests
{
    /// <summary>
    /// Tuples follow this column order: company, section, label, value, EinstUebertrag.
    /// </summary>
    private const string Setting = "INSERT INTO EINSTELLUNGEN (FirmaID, EinstSection, EinstLabel, EinstWert, EinstUebertrag) VALUES ";

    [Fact]
    public async Task User_settings_of_the_Rx_service_give_the_companys_vault_and_map_settings()
    {
        using var rx = new RxApi();
        // The company 002 row has another duration; the expected 30 shows only the user's company
        // 001 counts.
        rx.Program.Execute(Setting + """
            ('001', 'SM', 'VAULTACTIVE', '1', 0), ('001', 'SM', 'VAULTOPENDURATION', '30', 0),
            ('001', 'KUNDEN', 'GOOGLEMAPSAPIKEY', 'MAPS-KEY', 0), ('002', 'SM', 'VAULTOPENDURATION', '90', 0)
            """);

        var settings = await rx.Client.GetFromJsonAsync<JsonElement>("api/UserSettings");

        Assert.True(settings.GetProperty("isVaultActive").GetBoolean());
        Assert.Equal(30, settings.GetProperty("vaultOpenDuration").GetInt32());
        Assert.Equal("MAPS-KEY", settings.GetProperty("googleMapsApiKey").GetString());
    }

    [Fact]
    public async Task Access_data_level_is_the_users_level_on_the_access_data_group_else_the_users_general_level()
    {
        using var rx = new RxApi();
        // With this setting on, levels are looked up by access data group.
        rx.Program.Execute(Setting + "('001', 'SM', 'ERWZUGRIFFSDATENVERWALTUNG', '1', 0)");
        // The Art 0 row ties level 50 to group 401; the Art 110 row has no group and gives level
        // 10, expected for group 402, which has no row.
        Insert(rx.Program, "ZUGRIFFSLEVEL", ("ZugriffslevelID", "00100000000301"), ("FirmaID", "001"), ("ZugriffslevelArt", 0),
            ("BenID", "00100000000001"), ("KzdgrpID", "00100000000401"), ("ZLZugriffslevel", 50));
        Insert(rx.Program, "ZUGRIFFSLEVEL", ("ZugriffslevelID", "00100000000302"), ("FirmaID", "001"), ("ZugriffslevelArt", 110),
            ("BenID", "00100000000001"), ("ZLZugriffslevel", 10));

        var onGroup = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/level?customerId=00100000000501&accessdatagroupId=00100000000401");
        var general = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/level?customerId=00100000000501&accessdatagroupId=00100000000402");

        // The spelling "Inactiv" is what the route returns.
        Assert.Equal("Inactiv", onGroup.GetProperty("vaultState").GetString());
        Assert.Equal(50, onGroup.GetProperty("data").GetInt32());
        Assert.Equal(10, general.GetProperty("data").GetInt32());
    }

    [Fact]
    public async Task Access_data_level_on_a_customer_of_another_company_is_locked()
    {
        using var rx = new RxApi();
        rx.Program.Execute(Setting + "('001', 'SM', 'ERWZUGRIFFSDATENVERWALTUNG', '1', 0)");
        // A customer of company 002, while the user works in 001, so the level 70 on it is
        // expected as 0.
        Insert(rx.Program, "KUNDEN", ("KunID", "00200000000501"), ("FirmaID", "002"));
        Insert(rx.Program, "ZUGRIFFSLEVEL", ("ZugriffslevelID", "00100000000301"), ("FirmaID", "001"), ("ZugriffslevelArt", 0),
            ("BenID", "00100000000001"), ("KunID", "00200000000501"), ("ZLZugriffslevel", 70));

        var level = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/level?customerId=00200000000501");

        Assert.Equal(0, level.GetProperty("data").GetInt32());
    }

    [Fact]
    public async Task Access_data_level_without_extended_management_is_the_users_level_on_the_customer()
    {
        using var rx = new RxApi();
        // Without the group setting the level comes from the customer row: 70 for customer 501 and
        // 0 for 502, which has none.
        Insert(rx.Program, "ZUGRIFFSLEVEL", ("ZugriffslevelID", "00100000000301"), ("FirmaID", "001"), ("ZugriffslevelArt", 0),
            ("BenID", "00100000000001"), ("KunID", "00100000000501"), ("ZLZugriffslevel", 70));

        var onCustomer = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/level?customerId=00100000000501");
        var other = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/level?customerId=00100000000502");

        Assert.Equal(70, onCustomer.GetProperty("data").GetInt32());
        Assert.Equal(0, other.GetProperty("data").GetInt32());
    }

    [Fact]
    public async Task Access_data_level_is_not_given_while_the_vault_is_active_and_the_session_not_opened()
    {
        using var rx = new RxApi();
        // The vault is on, but session S1 was never opened, so no level is expected.
        rx.Program.Execute(Setting + "('001', 'SM', 'VAULTACTIVE', '1', 0)");
        Insert(rx.Program, "ZUGRIFFSLEVEL", ("ZugriffslevelID", "00100000000301"), ("FirmaID", "001"), ("ZugriffslevelArt", 0),
            ("BenID", "00100000000001"), ("KunID", "00100000000501"), ("ZLZugriffslevel", 70));

        var level = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/level?customerId=00100000000501&vaultSessionId=S1");

        Assert.Equal("SessionClosed", level.GetProperty("vaultState").GetString());
        Assert.Equal(0, level.GetProperty("data").GetInt32());
    }

    [Fact]
    public async Task Sales_opportunities_draw_the_next_number_of_their_register()
    {
        // The count request builds the schema before Insert reads the tables.
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/SalesOpportunities/count")).EnsureSuccessStatusCode();
        // The fiscal year covers both creation dates, so both posts draw from the same year of the
        // VC register.
        Insert(core.Program, "REGISTER", ("RegID", "00100000000601"), ("FirmaID", "001"), ("RegArt", 1002), ("RegKode", "VC"));
        Insert(core.Program, "JAHRE", ("JahrID", "00100000000701"), ("FirmaID", "001"), ("JahrTyp", 1), ("JahrKode", "2024"),
            ("JahrDatumBeginn", "2024-01-01 00:00:00"), ("JahrDatumEnde", "2024-12-31 00:00:00"));

        // The second post is expected to get the next number, 2.
        var first = await core.Client.PostAsJsonAsync("api/v1/SalesOpportunities", new { register = new { code = "VC" }, creationDate = "2024-05-02", descriptionDe = "Erste" });
        Assert.True(first.IsSuccessStatusCode, await first.Content.ReadAsStringAsync());
        var second = await core.Client.PostAsJsonAsync("api/v1/SalesOpportunities", new { register = new { code = "VC" }, creationDate = "2024-06-03", descriptionDe = "Zweite" });

        Assert.Equal("VC - 2024 - 1", (await first.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("number").GetString());
        Assert.Equal("VC - 2024 - 2", (await second.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("number").GetString());
    }

    [Fact]
    public async Task Customer_post_numbers_the_customer_in_the_own_number_range_of_the_customer_settings()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Customers/count")).EnsureSuccessStatusCode();
        // Own number range on, length 6; with numberMin 5 the customer is expected to get 500001.
        core.Program.Execute(Setting + "('001', 'KUNDEN', 'EIGENERNUMMERKREIS', '1', 0), ('001', 'KUNDEN', 'EIGENERNUMMERKREISLAENGE', '6', 0)");

        var response = await core.Client.PostAsJsonAsync("api/v1/Customers", new { description = "Berger KG", numberMin = 5 });
        Assert.True(response.IsSuccessStatusCode, await response.Content.ReadAsStringAsync());
        // The body is the new customer's id as a JSON string.
        var id = await response.Content.ReadFromJsonAsync<string>();
        var customer = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Customers/id/{id}");

        Assert.Equal(500001, customer.GetProperty("number").GetInt64());
    }

    [Fact]
    public async Task Notes_give_the_plain_text_of_an_rtf_note()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Common/notes?type=1")).EnsureSuccessStatusCode();
        // Foreign keys are off because customer 501 is not seeded; the doubled quotes are SQL
        // escaping, so the stored RTF holds two hex escapes, code page 1250 and escaped braces.
        core.Program.Execute("""
            PRAGMA foreign_keys = OFF;
            INSERT INTO KUNDENNOTIZEN (KunNotizID, FirmaID, KunID, KunNotizText, KunNotizOK)
            VALUES ('00100000000801', '001', '00100000000501',
                '{\rtf1\ansi\ansicpg1250\deff0{\fonttbl\f0\fswiss Helvetica;}\f0\pard Zahlung \''9c\''e6 \{bar\}\par
            Termin: 3. Mai }', 0)
            """);

        var note = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/notes?type=1&fkId=00100000000501")).EnumerateArray());

        // Expected: the hex escapes read through code page 1250, braces literal, \par as CRLF and
        // the trailing space dropped.
        Assert.Equal("Zahlung ść {bar}\r\nTermin: 3. Mai", note.GetProperty("noteNoRtf").GetString());
    }

    /// <summary>
    /// Adds a row with the given values, 0 in the table's other columns that must have a value.
    /// </summary>
    private static void Insert<T>(ProgramsFactory<T> program, string table, params (string Column, object Value)[] values) where T : class
    {
        // Foreign keys are off so rows may name customers or groups that were never seeded.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        // Skips columns that have a default, which the table fills itself.
        command.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL";
        var columns = new List<(string Column, object Value)>(values);
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                // Names match without regard to case, so a given column is never added a second
                // time.
                if (!columns.Any(q => q.Column.Equals(reader.GetString(0), StringComparison.OrdinalIgnoreCase)))
                {
                    columns.Add((reader.GetString(0), 0));
                }
            }
        }
        // Column names are quoted in the INSERT; values are bound as $0, $1, … in list order.
        command.CommandText = $"INSERT INTO {table} ({string.Join(", ", columns.Select(q => $"\"{q.Column}\""))}) VALUES ({string.Join(", ", columns.Select((_, i) => "$" + i))})";
        for (var i = 0; i < columns.Count; i++)
        {
            command.Parameters.AddWithValue("$" + i, columns[i].Value);
        }
        command.ExecuteNonQuery();
    }
}
