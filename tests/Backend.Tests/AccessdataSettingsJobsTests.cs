/*
 * Exercises the RxPlusService API end to end: each test starts a program through RxApi, calls its
 * endpoints with the program's HTTP client, and then checks the effect by opening the program's
 * SQLite file RADIX.db directly. Rows a test needs are written straight into that file, through
 * Insert, which puts 0 in the required columns the test doesn't name, or through Accessdata for
 * access-data rows. Opened comes first in every test but the menu test, because its requests make
 * the access-data and company tables exist before rows are inserted. Single and Run open a new
 * connection for each call and bind their values as $0, $1 and so on.
 */
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// The jobs of the RxPlusService API's access data (vault, list, groups, writes, passwords, OTP),
/// companies, menu and job parameters, on a new stand-in database as ANNA (user 00100000000001 of
/// company 001).
/// </summary>
public class AccessdataSettingsJobsTests
{
    /// <summary>
    /// Callers append one or more value tuples in the column order given here; the vault tests add
    /// company 001's SM rows such as VAULTACTIVE = '1'.
    /// </summary>
    private const string Setting = "INSERT INTO EINSTELLUNGEN (FirmaID, EinstSection, EinstLabel, EinstWert, EinstUebertrag) VALUES ";
    /// <summary>
    /// ID of the user the requests run as: the patch test expects it in KzdAenderungBenID, and
    /// SetVaultCredentials writes the vault keys to this BENUTZER row.
    /// </summary>
    private const string Anna = "00100000000001";

    [Fact]
    public async Task Vault_opened_with_the_master_password_encrypts_a_posted_password_and_decrypts_it_for_the_session()
    {
        using var rx = await Opened();
        // Turns the vault on for company 001 and stores '30' as VAULTOPENDURATION, so a session
        // opened below stays open while the test runs.
        rx.Program.Execute(Setting + "('001', 'SM', 'VAULTACTIVE', '1', 0), ('001', 'SM', 'VAULTOPENDURATION', '30', 0)");
        SetVaultCredentials(rx.Program, "correct horse");
        // The "N" format gives 32 hex digits without hyphens, a session ID that no earlier vault
        // session can match.
        var session = Guid.NewGuid().ToString("N");

        // The space in the master password is sent as %20; the endpoint must answer true before
        // the post below can encrypt with this session.
        Assert.True(await rx.Client.GetFromJsonAsync<bool>($"api/Accessdata/vaultaccess?sessionId={session}&masterpassword=correct%20horse"));
        var post = await rx.Client.PostAsJsonAsync("api/Accessdata/item", new { vaultSessionId = session, customerId = "00100000000501", user = "admin", password = "S3cret" });
        Assert.True(post.IsSuccessStatusCode, await post.Content.ReadAsStringAsync());
        var written = await post.Content.ReadFromJsonAsync<JsonElement>();
        // The "data" of the post's answer is the KzdID of the new row, used to read it back and to
        // ask for its decryption.
        var id = written.GetProperty("data").GetString();
        var decrypted = await rx.Client.GetFromJsonAsync<JsonElement>($"api/Accessdata/passworddecrypt?vaultSessionId={session}&id={id}");

        Assert.Equal("SessionOpen", written.GetProperty("vaultState").GetString());
        // Read straight from the database: the stored KzdPwd must differ from the plain "S3cret"
        // and the encrypted flag must be 1, while the user name stays readable.
        var row = Single(rx.Program, "SELECT KzdPwd, KzdVaultPwdVerschluesselt, KzdUser FROM KUNDENZUGRIFFSDATEN WHERE KzdID = $0", id!);
        Assert.NotEqual("S3cret", row[0]);
        Assert.Equal(1L, row[1]);
        Assert.Equal("admin", row[2]);
        Assert.Equal("S3cret", decrypted.GetProperty("data").GetString());
        // The subquery sorts the history kinds of the new item, so the expected string for its two
        // history rows is "2,3".
        Assert.Equal("2,3", Single(rx.Program, "SELECT group_concat(HistZugDatenArt) FROM (SELECT HistZugDatenArt FROM HISTORYZUGRIFFSDATEN WHERE KzdID = $0 ORDER BY 1)", id!)[0]);
    }

    [Fact]
    public async Task Vault_refuses_a_wrong_master_password_and_a_closed_session_writes_nothing()
    {
        using var rx = await Opened();
        // Only VAULTACTIVE is set here, and the session below is never opened with the right
        // password.
        rx.Program.Execute(Setting + "('001', 'SM', 'VAULTACTIVE', '1', 0)");
        SetVaultCredentials(rx.Program, "correct horse");
        var session = Guid.NewGuid().ToString("N");

        var access = await rx.Client.GetAsync($"api/Accessdata/vaultaccess?sessionId={session}&masterpassword=wrong");
        // Posted with the session that the wrong master password failed to open, so the answer's
        // vaultState is expected as SessionClosed.
        var post = await rx.Client.PostAsJsonAsync("api/Accessdata/item", new { vaultSessionId = session, customerId = "00100000000501", password = "S3cret" });

        Assert.False(access.IsSuccessStatusCode);
        Assert.Equal("SessionClosed", (await post.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("vaultState").GetString());
        // The refused post must leave KUNDENZUGRIFFSDATEN empty.
        Assert.Equal(0L, Single(rx.Program, "SELECT count(*) FROM KUNDENZUGRIFFSDATEN")[0]);
    }

    [Fact]
    public async Task List_gives_the_active_access_data_of_a_customer_masking_values_above_the_users_level_and_logs_the_viewing()
    {
        using var rx = await Opened();
        // Four rows: 901 is open at level 0, 902 has level 50, 903 is inactive and 904 belongs to
        // customer 00100000000502, so only 901 and 902 are expected in the plain list.
        Accessdata(rx.Program, "00100000000901", ("KzdZugriffslevel", 0), ("KzdEmail", "open@x.at"), ("KzdPwd", "pw"));
        Accessdata(rx.Program, "00100000000902", ("KzdZugriffslevel", 50), ("KzdEmail", "hidden@x.at"), ("KzdBemerkung", "<html><body><b>Router</b></body></html>"));
        Accessdata(rx.Program, "00100000000903", ("KzdInAktiv", 1));
        Accessdata(rx.Program, "00100000000904", ("KunID", "00100000000502"));

        var list = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/list?customerId=00100000000501");
        var withInactive = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/list?customerId=00100000000501&inactiveAlso=true");

        // Sorted by ID here because the test doesn't rely on the order the API gives.
        var items = list.GetProperty("data").EnumerateArray().OrderBy(q => q.GetProperty("id").GetString()).ToList();
        Assert.Equal(["00100000000901", "00100000000902"], items.Select(q => q.GetProperty("id").GetString()));
        Assert.Equal("open@x.at", items[0].GetProperty("email").GetString());
        Assert.True(items[0].GetProperty("passwordAvailable").GetBoolean());
        // The email of row 902, whose level 50 lies above the user's, comes back as "*****", and
        // its HTML note comes back as the text "Router".
        Assert.Equal("*****", items[1].GetProperty("email").GetString());
        Assert.Equal("Router", items[1].GetProperty("note").GetString());
        // With inactiveAlso, row 903 is added to the two above, making 3; row 904 stays out
        // because it belongs to another customer.
        Assert.Equal(3, withInactive.GetProperty("data").GetArrayLength());
        // Two history rows of kind 1 for customer 00100000000501 are expected after the two list
        // calls above.
        Assert.Equal(2L, Single(rx.Program, "SELECT count(*) FROM HISTORYZUGRIFFSDATEN WHERE HistZugDatenArt = 1 AND KunId = '00100000000501'")[0]);
        // a search text that no article text holds still filters by note and user
        var searched = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/list?customerId=00100000000501&searchtext=router");
        // The lowercase "router" must find row 902 by its note "Router", and only that row.
        Assert.Equal("00100000000902", Assert.Single(searched.GetProperty("data").EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Groups_are_the_active_access_data_groups_of_the_company()
    {
        using var rx = await Opened();
        // Three groups: an active one of company 001, an inactive one of company 001 and one of
        // company 002, so one is expected plainly and two with inactiveAlso.
        Insert(rx.Program, "KUNDENZUGRIFFSDATENGRUPPEN", ("KzdGrpID", "00100000000401"), ("FirmaID", "001"), ("KzdGrpKode", "NET"), ("KzdGrpBezeichnung1", "Netzwerk"));
        Insert(rx.Program, "KUNDENZUGRIFFSDATENGRUPPEN", ("KzdGrpID", "00100000000402"), ("FirmaID", "001"), ("KzdGrpKode", "ALT"), ("KzdGrpInAktiv", 1));
        Insert(rx.Program, "KUNDENZUGRIFFSDATENGRUPPEN", ("KzdGrpID", "00200000000403"), ("FirmaID", "002"), ("KzdGrpKode", "FREMD"));

        var groups = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/groups");
        var withInactive = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/groups?inactiveAlso=true");

        var group = Assert.Single(groups.GetProperty("data").EnumerateArray());
        // The code is compared after Trim, so padding in the returned value doesn't fail the test.
        Assert.Equal("NET", group.GetProperty("code").GetString()!.Trim());
        Assert.Equal("Netzwerk", group.GetProperty("description").GetString());
        Assert.Equal(2, withInactive.GetProperty("data").GetArrayLength());

        // a group filter of the user that matches no group shows no group
        Insert(rx.Program, "BENUTZERDEFPROPERTIES", ("BenDefID", "00100000000451"), ("BenDefKode", "ZUGRIFFSDATEN_GRP_FILTER"));
        // Ties a property of definition 00100000000451 (ZUGRIFFSDATEN_GRP_FILTER) to user
        // 00100000000001 of company 001; its stored value is the group filter that the existing
        // comment above describes.
        Insert(rx.Program, "BENUTZERPROPERTIES", ("BenPropID", "00100000000452"), ("FirmaIDKZ", "001"), ("BenIDKZ", "00100000000001"), ("BenDefIDKZ", "00100000000451"), ("BenPropWert", "CWHERE§~2CKzdgrpkode = 'NONE'§~1"));
        var filtered = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/groups");
        Assert.Equal(0, filtered.GetProperty("data").GetArrayLength());
    }

    [Fact]
    public async Task Generated_password_has_the_asked_length_and_the_default_values_are_the_generators()
    {
        using var rx = await Opened();

        var defaults = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/generatepassworddefaultvalues");
        var generated = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/generatepassword?length=20&passwordComplexity=High");
        // A length of -3 isn't used as given: the expected password has the default length of 14.
        var withDefaults = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/generatepassword?length=-3");

        Assert.Equal(14, defaults.GetProperty("data").GetProperty("length").GetInt32());
        Assert.Equal(20, generated.GetProperty("data").GetString()!.Length);
        Assert.Equal(14, withDefaults.GetProperty("data").GetString()!.Length);
    }

    [Fact]
    public async Task Otp_gives_the_code_of_the_stored_secret_and_logs_it_but_none_without_a_secret()
    {
        using var rx = await Opened();
        // Row 901 gets an MFA secret with algorithm 1, 8 digits and a 30 second period; row 902
        // has no secret and must give no "data".
        Accessdata(rx.Program, "00100000000901", ("KzdMFASecret", "GEZDGNBVGY3TQOJQGEZDGNBVGY3TQOJQ"), ("KzdMFAAlgorithm", 1), ("KzdMFADigits", 8), ("KzdMFAPeriod", 30));
        Accessdata(rx.Program, "00100000000902");

        var otp = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/otp?id=00100000000901");
        var none = await rx.Client.GetFromJsonAsync<JsonElement>("api/Accessdata/otp?id=00100000000902");

        Assert.Matches("^[0-9]{8}$", otp.GetProperty("data").GetProperty("otp").GetString());
        // The seconds left in the current 30 second period, so between 1 and 30.
        Assert.InRange(otp.GetProperty("data").GetProperty("remainingSeconds").GetInt64(), 1, 30);
        Assert.False(none.TryGetProperty("data", out _));
        // group_concat over the kind 5 history rows must be exactly "00100000000901": one row, for
        // the item whose code was given, and none for the item without a secret.
        Assert.Equal("00100000000901", Single(rx.Program, "SELECT group_concat(KzdID) FROM HISTORYZUGRIFFSDATEN WHERE HistZugDatenArt = 5")[0]);
    }

    [Fact]
    public async Task Patch_writes_only_the_sent_values_and_not_the_restricted_ones_above_the_users_level()
    {
        using var rx = await Opened();
        // Level 50 lies above the user's level, so the email is a restricted value the patch must
        // not overwrite.
        Accessdata(rx.Program, "00100000000901", ("KzdZugriffslevel", 50), ("KzdEmail", "old@x.at"), ("KzdBemerkung", "alt"), ("KzdUser", "admin"));

        var patch = await rx.Client.PatchAsJsonAsync("api/Accessdata/item", new { id = "00100000000901", note = "neu", email = "new@x.at" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());

        // The note is written, the email keeps its old value despite being sent, the unsent user
        // stays "admin", and the changing user is set.
        Assert.Equal(["neu", "old@x.at", "admin", Anna],
            Single(rx.Program, "SELECT KzdBemerkung, KzdEmail, KzdUser, KzdAenderungBenID FROM KUNDENZUGRIFFSDATEN WHERE KzdID = '00100000000901'"));
    }

    [Fact]
    public async Task Put_writes_every_value_and_delete_removes_the_row()
    {
        using var rx = await Opened();
        Accessdata(rx.Program, "00100000000901", ("KzdEmail", "old@x.at"), ("KzdBemerkung", "alt"), ("KzdUser", "admin"));

        // Only note and inactive are sent; a put writes every value, so the email and user that
        // weren't sent are expected as null.
        var put = await rx.Client.PutAsJsonAsync("api/Accessdata/item", new { id = "00100000000901", note = "neu", inactive = true });
        Assert.True(put.IsSuccessStatusCode, await put.Content.ReadAsStringAsync());
        var written = Single(rx.Program, "SELECT KzdBemerkung, KzdEmail, KzdUser, KzdInAktiv FROM KUNDENZUGRIFFSDATEN WHERE KzdID = '00100000000901'");
        // HttpClient.DeleteAsync takes no content, so the delete with a JSON body is built as a
        // request and sent with SendAsync.
        var delete = await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/Accessdata") { Content = JsonContent.Create(new { id = "00100000000901" }) });

        // Integer columns come back from SQLite as long, hence 1L for KzdInAktiv.
        Assert.Equal(["neu", null, null, 1L], written);
        Assert.True(await delete.Content.ReadFromJsonAsync<bool>());
        Assert.Equal(0L, Single(rx.Program, "SELECT count(*) FROM KUNDENZUGRIFFSDATEN")[0]);
    }

    [Fact]
    public async Task Password_put_replaces_the_password_and_keeps_the_one_before_in_the_history()
    {
        using var rx = await Opened();
        Accessdata(rx.Program, "00100000000901", ("KzdPwd", "alt"));

        var put = await rx.Client.PutAsJsonAsync("api/Accessdata/itempassword", new { id = "00100000000901", password = "neu" });
        Assert.True(put.IsSuccessStatusCode, await put.Content.ReadAsStringAsync());

        Assert.Equal("neu", Single(rx.Program, "SELECT KzdPwd FROM KUNDENZUGRIFFSDATEN WHERE KzdID = '00100000000901'")[0]);
        // The history row keeps the replaced password "alt" with kind 4.
        Assert.Equal(["alt", 4L], Single(rx.Program, "SELECT HistZugPwd, HistZugDatenArt FROM HISTORYZUGRIFFSDATEN WHERE KzdID = '00100000000901'"));
    }

    [Fact]
    public async Task Companies_are_the_active_companies_of_the_user_in_their_order()
    {
        using var rx = await Opened();
        // Company 002 is ordered before 001 and linked to the user, 003 is linked but inactive,
        // and 004 has no BENUTZERFIRMEN row for the user, so only 002 then 001 are expected.
        rx.Program.Execute("""
            UPDATE FIRMEN SET FirmaBezeichnung = 'Berger GmbH', FirmaReihenfolge = '2' WHERE FirmaID = '001';
            INSERT INTO FIRMEN (FirmaID, FirmaBezeichnung, FirmaReihenfolge, FirmaInaktiv) VALUES ('002', 'Berger Süd', '1', 0), ('003', 'Alt', '3', 1), ('004', 'Fremd', '4', 0);
            INSERT INTO BENUTZERFIRMEN (BenFirmaID, BenID, FirmaID) VALUES ('00100000000003', '00100000000001', '002'), ('00100000000004', '00100000000001', '003');
            """);

        var companies = await rx.Client.GetFromJsonAsync<JsonElement>("api/Company");

        // The companies come back as a bare JSON array, not inside a "data" property like the
        // access-data answers.
        Assert.Equal(["002", "001"], companies.EnumerateArray().Select(q => q.GetProperty("id").GetString()));
        Assert.Equal("Berger Süd", companies[0].GetProperty("description").GetString());
    }

    [Fact]
    public async Task Menu_of_the_company_is_given()
    {
        // Runs without Opened: the menu is asked for on a program that has had no earlier request.
        using var rx = new RxApi();

        var menu = await rx.Client.GetFromJsonAsync<JsonElement>("api/Menu");

        Assert.Equal(JsonValueKind.Object, menu.ValueKind);
    }

    [Fact]
    public async Task Job_parameter_post_writes_a_waiting_job_of_the_company_and_refuses_one_without_a_value()
    {
        using var rx = await Opened();

        // Two code/value pairs, a customer and a report are sent; the answer is the new JobPrmID
        // as a JSON string.
        var post = await rx.Client.PostAsJsonAsync("api/Jobexecparameter", new { call = "SENDMAIL", customerId = "00100000000501", code1 = "TICKET", value1 = "00100000000801", code2 = "TO", value2 = "a@x.at", reportId = "00100000000701" });
        Assert.True(post.IsSuccessStatusCode, await post.Content.ReadAsStringAsync());
        var id = await post.Content.ReadFromJsonAsync<string>();
        // Has a code but no value and no customer, so the API must refuse it.
        var refused = await rx.Client.PostAsJsonAsync("api/Jobexecparameter", new { call = "SENDMAIL", code1 = "TICKET" });

        Assert.Equal(["001", "SENDMAIL", 0L, "TICKET", "00100000000801", "a@x.at", "00100000000501", "00100000000701"],
            Single(rx.Program, "SELECT FirmaID, JobPrmAufRuf, JobPrmStatus, JobPrmKode1, JobPrmWert1, JobPrmWert2, KunID, ReportID FROM JOBEXECPARAMETER WHERE JobPrmID = $0", id!));
        Assert.False(refused.IsSuccessStatusCode);
    }

    /// <summary>
    /// The program after a first request, so that the tables of the access data exist.
    /// </summary>
    private static async Task<RxApi> Opened()
    {
        // Each warm-up request must succeed, as EnsureSuccessStatusCode throws otherwise and fails
        // the calling test.
        var rx = new RxApi();
        (await rx.Client.GetAsync("api/Accessdata/groups")).EnsureSuccessStatusCode();
        (await rx.Client.GetAsync("api/Company")).EnsureSuccessStatusCode();
        return rx;
    }

    /// <summary>
    /// Access data of customer 00100000000501 of company 001 with the given values.
    /// </summary>
    private static void Accessdata(ProgramsFactory<CYNOVIK.RxPlusService.Api.Startup> program, string id, params (string Column, object Value)[] values) =>
        Insert(program, "KUNDENZUGRIFFSDATEN", [("KzdID", id), ("FirmaID", "001"), .. values, .. values.Any(q => q.Column == "KunID") ? [] : new (string, object)[] { ("KunID", "00100000000501") }]);

    /// <summary>
    /// ANNA's vault keys for the master password, in the stored form that VaultServer reads.
    /// </summary>
    private static void SetVaultCredentials(ProgramsFactory<CYNOVIK.RxPlusService.Api.Startup> program, string masterPassword)
    {
        // A 64-byte PBKDF2 result (SHA-256, 600000 iterations, random 16-byte salt): its first 32
        // bytes are hashed with SHA-256 to form the stored password check, and its last 32 bytes
        // are the AES-GCM key for the private key.
        var salt = RandomNumberGenerator.GetBytes(16);
        var derived = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(masterPassword), salt, 600000, HashAlgorithmName.SHA256, 64);
        using var rsa = RSA.Create(2048);
        var privateKey = rsa.ExportPkcs8PrivateKey();
        var nonce = RandomNumberGenerator.GetBytes(12);
        // AES-GCM adds no padding, so the ciphertext has the private key's length; the tag size 16
        // must match the one given to AesGcm below.
        var tag = new byte[16];
        var cipher = new byte[privateKey.Length];
        using (var aes = new AesGcm(derived[32..], 16))
        {
            aes.Encrypt(nonce, privateKey, cipher, tag);
        }
        // Stores the public key, the private key as nonce (12 bytes), then tag (16), then
        // ciphertext, a random 32-byte vault key encrypted with RSA-OAEP SHA-256, the password
        // check and the salt, each in Base64.
        Run(program, """
            UPDATE BENUTZER SET BenPublicKey = $0, BenEncryptedPrivateKey = $1, BenEncryptedVaultMasterKey = $2,
                BenMasterPasswordKey = $3, BenMasterPasswordSalt = $4 WHERE BenID = $5
            """, Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo()), Convert.ToBase64String([.. nonce, .. tag, .. cipher]),
            Convert.ToBase64String(rsa.Encrypt(RandomNumberGenerator.GetBytes(32), RSAEncryptionPadding.OaepSHA256)),
            Convert.ToBase64String(SHA256.HashData(derived.AsSpan(0, 32))), Convert.ToBase64String(salt), Anna);
    }

    /// <summary>
    /// The first row of a query, values bound to $0, $1, ...
    /// </summary>
    private static object?[] Single<T>(ProgramsFactory<T> program, string sql, params object[] values) where T : class
    {
        using var connection = Open(program);
        using var command = Command(connection, sql, values);
        using var reader = command.ExecuteReader();
        // Fails the test when the query returns no row instead of giving an empty array.
        Assert.True(reader.Read());
        // DBNull becomes null so that rows can be compared with expected arrays holding null;
        // integers come back as long.
        return Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray();
    }

    private static void Run<T>(ProgramsFactory<T> program, string sql, params object[] values) where T : class
    {
        using var connection = Open(program);
        using var command = Command(connection, sql, values);
        command.ExecuteNonQuery();
    }

    private static SqliteConnection Open<T>(ProgramsFactory<T> program) where T : class
    {
        // Foreign Keys=False lets tests insert rows, such as access data of a customer, without
        // the rows they refer to.
        var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        return connection;
    }

    private static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
    {
        var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            // Parameter names $0, $1 and so on match the placeholders in the SQL, so values[0]
            // binds to $0.
            command.Parameters.AddWithValue("$" + i, values[i]);
        }
        return command;
    }

    /// <summary>
    /// Adds a row with the given values, 0 in the table's other columns that must have a value.
    /// </summary>
    private static void Insert<T>(ProgramsFactory<T> program, string table, params (string Column, object Value)[] values) where T : class
    {
        using var connection = Open(program);
        using var command = connection.CreateCommand();
        // Lists the columns that are NOT NULL and have no default; the table name is put into the
        // SQL text as given.
        command.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL";
        var columns = new List<(string Column, object Value)>(values);
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                // Compared without case, so a column the caller names as "KunId" isn't added a
                // second time as "KunID".
                if (!columns.Any(q => q.Column.Equals(reader.GetString(0), StringComparison.OrdinalIgnoreCase)))
                {
                    // For example, a group row given only ID, company and code gets 0 in any other
                    // required column.
                    columns.Add((reader.GetString(0), 0));
                }
            }
        }
        // Column names are quoted and the values bound as $0 to $n in the same order as the names.
        using var insert = Command(connection, $"INSERT INTO {table} ({string.Join(", ", columns.Select(q => $"\"{q.Column}\""))}) VALUES ({string.Join(", ", columns.Select((_, i) => "$" + i))})",
            columns.Select(q => q.Value).ToArray());
        insert.ExecuteNonQuery();
    }
}
