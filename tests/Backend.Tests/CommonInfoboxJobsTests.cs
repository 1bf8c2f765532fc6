/*
 * Drives the Core API and the Rx API over HTTP and checks each answer against rows read straight
 * from the programs' SQLite file. Each test starts a fresh CoreApi, seeds the tables it needs
 * through Insert, calls the routes through the program's client, and then reads the tables back
 * through Rows to see what the routes wrote or removed. Insert and Rows open their own connection
 * on RADIX.db in the program's folder for each call, so they share only the file with the program.
 * Values read back come trimmed, with database nulls as null and integers as long, and the
 * expected arrays in the tests rely on that.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Jobs of the Core API's Common, Infobox and SalesOpportunities controllers that no other test
/// calls, and the unauthenticated utility routes of both programs; each through the route on the
/// real program, on a new stand-in database.
/// </summary>
public class CommonInfoboxJobsTests
{
    /// <summary>
    /// Both programs are checked in one loop with the same three routes; the Active Directory check
    /// afterwards runs only on the Core API.
    /// </summary>
    [Fact]
    public async Task Utility_routes_give_version_database_and_reload_the_configuration_and_refuse_an_unset_active_directory()
    {
        using var core = new CoreApi();
        using var rx = new RxApi();
        foreach (var client in new[] { rx.Client, core.Client })
        {
            // Clearing the default authorization header makes every later request of this client
            // go out without credentials, including the Active Directory request below on the Core
            // API client, so these routes must answer anonymous callers.
            client.DefaultRequestHeaders.Authorization = null;

            Assert.Matches(@"^\d+\.\d+\.\d+$", await client.GetStringAsync("infos/version"));
            // The reported database name is the same as the file name that the Insert and Rows
            // helpers open, RADIX.db.
            Assert.Equal("RADIX", (await client.GetFromJsonAsync<JsonElement>("infos/database")).GetProperty("name").GetString());
            // Reload answers with a bare JSON true, not an object.
            Assert.True(await client.GetFromJsonAsync<bool>("api/configuration/reload"));
        }
        // the Core API has no Active Directory settings
        var activeDirectory = await core.Client.GetAsync("api/authenticate/activeDirectory/config");
        // The missing settings come back as a 500, and the error body has its text under a
        // capitalised "Message" key, unlike the camelCase names of normal answers.
        Assert.Equal(HttpStatusCode.InternalServerError, activeDirectory.StatusCode);
        Assert.Equal("ActiveDirectory not configured in Radix or Appsettings.", (await activeDirectory.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("Message").GetString());
    }

    [Fact]
    public async Task Company_gives_the_users_company_with_its_address()
    {
        using var core = new CoreApi();
        // With no company rows the route answers 204 with no body, not an error and not an empty
        // object.
        Assert.Equal(HttpStatusCode.NoContent, (await core.Client.GetAsync("api/v1/Common/company")).StatusCode);
        // The address is linked to company 001 through that company's AdrID1 below; the town in
        // the answer can only come from this row.
        Insert(core.Program, "ADRESSEN", ("AdrID", "00100000000201"), ("FirmaID", "001"), ("AdrBezeichnung", "Berger KG"), ("AdrOrt", "Bozen"));
        Insert(core.Program, "FIRMEN", ("FirmaID", "001"), ("FirmaBezeichnung", "Berger KG"), ("AdrID1", "00100000000201"), ("FirmaIDSequenz", "001"));
        // A second company without an address checks that the route picks company 001, the user's
        // company here, and not just any row.
        Insert(core.Program, "FIRMEN", ("FirmaID", "002"), ("FirmaBezeichnung", "Other"), ("FirmaIDSequenz", "002"));

        var company = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/company");

        // id and description come from FIRMEN and town from ADRESSEN, so a broken link to the
        // address would fail only the town check.
        Assert.Equal("001", company.GetProperty("id").GetString());
        Assert.Equal("Berger KG", company.GetProperty("description").GetString());
        Assert.Equal("Bozen", company.GetProperty("town").GetString());
    }

    [Fact]
    public async Task Vats_and_payment_types_list_the_active_rows_of_the_company_in_the_users_language()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Common/vats")).EnsureSuccessStatusCode();
        (await core.Client.GetAsync("api/v1/Common/paymentTypes")).EnsureSuccessStatusCode();
        // Of the three VAT rows only the first is both active (MwStInAktiv 0) and of company 001;
        // the inactive OLD code and the active code of company 002 must both be left out.
        Insert(core.Program, "MWSTKODES", ("MwStID", "00100000001101"), ("FirmaID", "001"), ("MwStKode", "22"), ("MwStProzent", 22), ("MwStInAktiv", 0));
        Insert(core.Program, "MWSTKODES", ("MwStID", "00100000001102"), ("FirmaID", "001"), ("MwStKode", "OLD"), ("MwStProzent", 20), ("MwStInAktiv", 1));
        Insert(core.Program, "MWSTKODES", ("MwStID", "00200000001103"), ("FirmaID", "002"), ("MwStKode", "10"), ("MwStProzent", 10), ("MwStInAktiv", 0));
        // Language IDs are written with a trailing space; the two rows rank DE first and IT
        // second, and the payment type description must come out in German.
        Insert(core.Program, "SPRACHEN", ("SprID", "DE "), ("FirmaID", "001"), ("SprReihenfolge", "1"));
        Insert(core.Program, "SPRACHEN", ("SprID", "IT "), ("FirmaID", "001"), ("SprReihenfolge", "2"));
        // The payment type holds no description of its own; its text is found through TxtID in
        // TEXTE, which has one entry per language.
        Insert(core.Program, "ZAHLUNGSARTEN", ("ZartID", "00100000001201"), ("FirmaID", "001"), ("ZartKode", "BAR"), ("TxtID", "00100000001211"), ("ZArtInAktiv", 0));
        Insert(core.Program, "TEXTE", ("TxtID", "00100000001211"), ("SprID", "DE "), ("FirmaID", "001"), ("TxtText", "Bar"));
        Insert(core.Program, "TEXTE", ("TxtID", "00100000001211"), ("SprID", "IT "), ("FirmaID", "001"), ("TxtText", "Contanti"));

        // Assert.Single fails if the filters let the inactive row or the row of the other company
        // through.
        var vat = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/vats")).EnumerateArray());
        var paymentType = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/paymentTypes")).EnumerateArray());

        Assert.Equal("00100000001101", vat.GetProperty("id").GetString());
        // The percent is read as a decimal, so 22 and 22.0 both match.
        Assert.Equal(22, vat.GetProperty("percent").GetDecimal());
        Assert.Equal("BAR", paymentType.GetProperty("code").GetString());
        // Bar is the DE text of the two; an answer of Contanti would fail here.
        Assert.Equal("Bar", paymentType.GetProperty("description").GetString());
    }

    [Fact]
    public async Task Messages_give_the_users_infos_and_warnings_read_or_unread()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Common/messages")).EnsureSuccessStatusCode();
        // Three messages belong to the test user: an unread INFO, a read WARNING and an unread
        // REFRESH; the fourth belongs to another user.
        Insert(core.Program, "MELDUNGEN", ("BenID", CoreApi.UserId), ("MeldBefehl", "INFO"), ("MeldText", "Backup done"), ("MeldGelesen", 0), ("MeldDatumZeit", "2024-05-02 10:00:00"));
        Insert(core.Program, "MELDUNGEN", ("BenID", CoreApi.UserId), ("MeldBefehl", "WARNING"), ("MeldText", "Disk full"), ("MeldGelesen", 1), ("MeldDatumZeit", "2024-05-01 10:00:00"));
        // REFRESH has the newest time of the user's messages, yet it is absent from both answers
        // below, so this kind is not listed as a message.
        Insert(core.Program, "MELDUNGEN", ("BenID", CoreApi.UserId), ("MeldBefehl", "REFRESH"), ("MeldText", "-"), ("MeldGelesen", 0), ("MeldDatumZeit", "2024-05-03 10:00:00"));
        // Same time as the REFRESH row but another BenID; it must not appear for this user.
        Insert(core.Program, "MELDUNGEN", ("BenID", "00100000000002"), ("MeldBefehl", "INFO"), ("MeldText", "Other user"), ("MeldGelesen", 0), ("MeldDatumZeit", "2024-05-03 10:00:00"));

        var all = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/messages");
        var unread = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/messages?read=false");

        // Without a filter both read and unread messages are returned, oldest first: Disk full of
        // 1 May comes before Backup done of 2 May.
        Assert.Equal(["Disk full", "Backup done"], all.EnumerateArray().Select(q => q.GetProperty("description").GetString()));
        // read=false drops the read WARNING and leaves only Backup done.
        Assert.Equal("Backup done", Assert.Single(unread.EnumerateArray()).GetProperty("description").GetString());
    }

    [Fact]
    public async Task Tips_of_a_customer_are_written_changed_read_and_deleted_and_renumbered()
    {
        using var core = new CoreApi();
        // Tips are read back per type and master row; type 1 with this master ID is the customer
        // of the first part of the test.
        const string tips = "api/v1/Common/tips?type=1&masterId=00100000000501";

        // The positions 2 and 5 sent here are not kept as numbers: after the delete the remaining
        // tip reports position 1.
        var first = await core.Client.PostAsJsonAsync("api/v1/Common/tip", new { type = 1, masterId = "00100000000501", text = "Cash only", position = 2 });
        Assert.True(first.IsSuccessStatusCode, await first.Content.ReadAsStringAsync());
        // The create answers with the new tip's ID as a bare JSON string, which the patch and the
        // delete use.
        var firstId = await first.Content.ReadFromJsonAsync<string>();
        var second = await core.Client.PostAsJsonAsync("api/v1/Common/tip", new { type = 1, masterId = "00100000000501", text = "Call first", position = 5 });
        var secondId = await second.Content.ReadFromJsonAsync<string>();
        // The patch sends only id, text and printing; the listed order afterwards is still that of
        // positions 2 and 5.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Common/tip", new { id = secondId, text = "Call before", printing = false });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var written = await core.Client.GetFromJsonAsync<JsonElement>(tips);
        // HttpClient.DeleteAsync cannot carry a body, so the delete is sent as a hand-built
        // request with the ID in a JSON body.
        var delete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Common/tip") { Content = JsonContent.Create(new { id = firstId }) });
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());
        var left = await core.Client.GetFromJsonAsync<JsonElement>(tips);

        // Before the delete, the tips come in position order, 2 then 5, with the patched text on
        // the second.
        Assert.Equal(["Cash only", "Call before"], written.EnumerateArray().Select(q => q.GetProperty("text").GetString()));
        // printing false from the patch is kept on the second tip.
        Assert.False(written[1].GetProperty("printing").GetBoolean());
        var tip = Assert.Single(left.EnumerateArray());
        // The tip left is the second one, so the delete removed the tip by ID and not by position.
        Assert.Equal(secondId, tip.GetProperty("id").GetString());
        // the tips left are numbered from 1 again
        Assert.Equal(1, tip.GetProperty("position").GetInt32());

        // deleting a tip of a document renumbers only the tips of that document
        var documentTip = await core.Client.PostAsJsonAsync("api/v1/Common/tip", new { type = 3, masterId = "00100000000601", text = "Fragile", position = 0 });
        // Two type-3 tips for one document are both sent with position 0; deleting the first must
        // leave the other at position 1.
        var documentTipId = await documentTip.Content.ReadFromJsonAsync<string>();
        await core.Client.PostAsJsonAsync("api/v1/Common/tip", new { type = 3, masterId = "00100000000601", text = "Heavy", position = 0 });
        var documentDelete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Common/tip") { Content = JsonContent.Create(new { id = documentTipId }) });
        Assert.True(documentDelete.IsSuccessStatusCode, await documentDelete.Content.ReadAsStringAsync());
        // Each list is read after the document delete: the customer's single tip and the
        // document's single tip both stand at 1.
        Assert.Equal(1, Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>(tips)).EnumerateArray()).GetProperty("position").GetInt32());
        Assert.Equal(1, Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/tips?type=3&masterId=00100000000601")).EnumerateArray()).GetProperty("position").GetInt32());
    }

    [Fact]
    public async Task Notes_of_a_customer_are_written_changed_and_deleted()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Common/notes?type=1")).EnsureSuccessStatusCode();
        // The employee row lets the note's employee code resolve to an ID; the code is sent in
        // lower case as "anna" and still matches MitArbKode ANNA, as the MitArbID read back shows.
        Insert(core.Program, "MITARBEITER", ("MitArbID", "00100000000301"), ("FirmaID", "001"), ("MitArbKode", "ANNA"));

        // Both notes are RTF; the plain-text column must hold only the words, without control
        // words and braces, e.g. "Bring the new offer".
        const string rtf = @"{\rtf1\ansi\f0\pard Bring the offer\par}", patchedRtf = @"{\rtf1\ansi\f0\pard Bring the new offer\par}";
        var post = await core.Client.PostAsJsonAsync("api/v1/Common/note", new { type = 1, masterId = "00100000000501", subject = "Visit", employee = new { code = "anna" }, note = rtf });
        Assert.True(post.IsSuccessStatusCode, await post.Content.ReadAsStringAsync());
        var id = await post.Content.ReadFromJsonAsync<string>();
        // The listing is read right after the post and before the patch, so posted shows the first
        // RTF and its plain text.
        var posted = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/notes?type=1&fkId=00100000000501")).EnumerateArray());
        // The patch sends no employee; the row read below still holds the employee ID, so the
        // employee stays as posted.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Common/note", new { type = 1, id, subject = "Visit done", ok = true, note = patchedRtf });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        // Rows binds id to $1 and reads the row between patch and delete; KunNotizOK comes back as
        // the long 1 from ok = true, since SQLite integers are read as long.
        var written = Rows(core.Program, "SELECT KunID, MitArbID, KunNotizBetreff, KunNotizText, KunNotizTextNoRTF, KunNotizOK FROM KUNDENNOTIZEN WHERE KunNotizID = $1", id);
        var listed = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/notes?type=1&fkId=00100000000501")).EnumerateArray());
        var delete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Common/note") { Content = JsonContent.Create(new { type = 1, id }) });
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());

        // the note keeps its RTF, the plain text is the one without it
        Assert.Equal(["00100000000501", "00100000000301", "Visit done", patchedRtf, "Bring the new offer", 1L], Assert.Single(written));
        Assert.Equal((rtf, "Bring the offer"), (posted.GetProperty("note").GetString(), posted.GetProperty("noteNoRtf").GetString()));
        Assert.Equal((id, "Visit done", patchedRtf, "Bring the new offer"), (listed.GetProperty("id").GetString(), listed.GetProperty("subject").GetString(),
            listed.GetProperty("note").GetString(), listed.GetProperty("noteNoRtf").GetString()));
        // After the delete no note row is left at all.
        Assert.Empty(Rows(core.Program, "SELECT * FROM KUNDENNOTIZEN"));

        // a note of another company is not deleted
        Insert(core.Program, "KUNDENNOTIZEN", ("KunNotizID", "00200000000971"), ("FirmaID", "002"), ("KunID", "00200000000501"), ("KunNotizBetreff", "Visit"));
        // The note of company 002 was inserted directly; the user of company 001 must get a
        // failure when deleting it by its ID.
        var foreignDelete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Common/note") { Content = JsonContent.Create(new { type = 1, id = "00200000000971" }) });
        Assert.False(foreignDelete.IsSuccessStatusCode);
        // nor changed
        var foreignPatch = await core.Client.PatchAsJsonAsync("api/v1/Common/note", new { type = 1, id = "00200000000971", subject = "Changed" });
        // The patch is refused too, and the subject read back is still Visit, so neither call
        // wrote to the row.
        Assert.False(foreignPatch.IsSuccessStatusCode);
        Assert.Equal("Visit", Assert.Single(Rows(core.Program, "SELECT KunNotizBetreff FROM KUNDENNOTIZEN")).Single());
    }

    [Fact]
    public async Task Classifications_of_a_customer_are_set_changed_and_deleted_by_the_definitions_of_customers()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Common/classificationDefinition?type=1")).EnsureSuccessStatusCode();
        // Two definitions of types 1 and 2; the list for type=1 must return only BR.
        Insert(core.Program, "KLASSIFIZIERUNGSDEF", ("KlaDefID", "00100000000901"), ("FirmaID", "001"), ("KlaDefKode", "BR"), ("KlaDefTyp", 1), ("KlaDefBezeichnung1", "Branche"));
        Insert(core.Program, "KLASSIFIZIERUNGSDEF", ("KlaDefID", "00100000000902"), ("FirmaID", "001"), ("KlaDefKode", "AG"), ("KlaDefTyp", 2), ("KlaDefBezeichnung1", "Lieferant"));
        // Both values belong to BR and get their text through TxtID; IT has a DE and an IT text,
        // BAU only a DE text.
        Insert(core.Program, "KLASSIFIZIERUNGEN", ("KlaID", "00100000000911"), ("FirmaID", "001"), ("KlaDefID", "00100000000901"), ("KlaKode1", "IT"), ("TxtID", "00100000000921"));
        Insert(core.Program, "KLASSIFIZIERUNGEN", ("KlaID", "00100000000912"), ("FirmaID", "001"), ("KlaDefID", "00100000000901"), ("KlaKode1", "BAU"), ("TxtID", "00100000000922"));
        Insert(core.Program, "SPRACHEN", ("SprID", "DE "), ("FirmaID", "001"), ("SprReihenfolge", "1"));
        Insert(core.Program, "SPRACHEN", ("SprID", "IT "), ("FirmaID", "001"), ("SprReihenfolge", "2"));
        // DE ranks first, so the value descriptions are expected in German: Informatik rather than
        // Informatica.
        Insert(core.Program, "TEXTE", ("TxtID", "00100000000922"), ("SprID", "DE "), ("FirmaID", "001"), ("TxtText", "Bau"));
        Insert(core.Program, "TEXTE", ("TxtID", "00100000000921"), ("SprID", "DE "), ("FirmaID", "001"), ("TxtText", "Informatik"));
        Insert(core.Program, "TEXTE", ("TxtID", "00100000000921"), ("SprID", "IT "), ("FirmaID", "001"), ("TxtText", "Informatica"));
        const string sheet = "api/v1/Common/classifications?type=1&fkId=00100000000501";

        var definition = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/classificationDefinition?type=1")).EnumerateArray());
        var values = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/classificationDefinitionValue?classificationDefinitionId=00100000000901");
        // The post names the classification only by classificationId; the customer comes from fkId
        // and the row gets a generated ID.
        var post = await core.Client.PostAsJsonAsync("api/v1/Common/classifications", new { fkId = "00100000000501", type = 1, classifications = new[] { new { classificationId = "00100000000911" } } });
        Assert.True(post.IsSuccessStatusCode, await post.Content.ReadAsStringAsync());
        // set holds KunKlaID, KunID and KlaID; set[0] is the generated ID used for the patch and
        // the delete.
        var set = Assert.Single(Rows(core.Program, "SELECT KunKlaID, KunID, KlaID FROM KUNDENKLASSIFIZIERUNG"));
        var classification = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>(sheet)).GetProperty("classifications").EnumerateArray());
        // The patch addresses the row by its ID and swaps the classification from IT to BAU; the
        // changed row keeps the same ID.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Common/classifications", new { fkId = "00100000000501", type = 1, classifications = new[] { new { id = set[0], classificationId = "00100000000912" } } });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var changed = Assert.Single(Rows(core.Program, "SELECT KunKlaID, KunID, KlaID FROM KUNDENKLASSIFIZIERUNG"));
        // The delete goes to the singular route "classification", with the row ID and the type in
        // the body.
        var delete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Common/classification") { Content = JsonContent.Create(new { id = set[0], type = 1 }) });
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());

        Assert.Equal("BR", definition.GetProperty("code").GetString());
        // Bau comes before Informatik in the value list; sorted by code (BAU, IT) or by text, the
        // order would be the same here.
        Assert.Equal(["Bau", "Informatik"], values.EnumerateArray().Select(q => q.GetProperty("description").GetString()));
        // set[1..] skips the generated ID and compares the customer and classification columns.
        Assert.Equal(["00100000000501", "00100000000911"], set[1..]);
        // The sheet groups values under "classifications", and each one names its definition, here
        // BR.
        Assert.Equal("00100000000901", classification.GetProperty("definitionId").GetString());
        Assert.Equal([set[0], "00100000000501", "00100000000912"], changed);
        Assert.Empty(Rows(core.Program, "SELECT * FROM KUNDENKLASSIFIZIERUNG"));
    }

    [Fact]
    public async Task Additional_fields_of_a_customer_are_written_by_definition_code_read_changed_and_deleted()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Common/additionalFieldDefinitions?type=1")).EnsureSuccessStatusCode();
        // One definition of type 1 with two detail values, of which GRAU is marked inactive.
        Insert(core.Program, "ZUSATZFELDERDEF", ("ZusFeldDefID", "00100000001001"), ("FirmaID", "001"), ("ZusFeldDefKode", "FARBE"), ("ZusFeldDefTyp", 1),
            ("ZusFeldDefFeldTyp", 1), ("ZusFeldDefBezeichnung1", "Farbe"));
        Insert(core.Program, "ZUSATZFELDERDEFDETAIL", ("ZusFeldDefDetID", "00100000001011"), ("FirmaID", "001"), ("ZusFeldDefID", "00100000001001"), ("ZusFeldDefDetKode", "ROT"), ("ZusFeldDefDetBezeichnung1", "Rot"));
        Insert(core.Program, "ZUSATZFELDERDEFDETAIL", ("ZusFeldDefDetID", "00100000001012"), ("FirmaID", "001"), ("ZusFeldDefID", "00100000001001"), ("ZusFeldDefDetKode", "GRAU"), ("ZusFeldDefDetInaktiv", 1));

        var definition = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/additionalFieldDefinitions?type=1")).EnumerateArray());
        // Only ROT is listed, so inactive detail values are left out.
        var value = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/additionalFieldDefinitionValues?additionalfieldDefinitionId=00100000001001")).EnumerateArray());
        // A field sent by definition code with a null value is accepted; after both posts only one
        // ZUSATZFELDER row exists, as the single ID read below requires.
        var empty = await core.Client.PostAsJsonAsync("api/v1/Common/additionalFields", new { fkId = "00100000000501", additionalFields = new[] { new { definitionCode = "FARBE", value = (string?)null } } });
        Assert.True(empty.IsSuccessStatusCode, await empty.Content.ReadAsStringAsync());
        var post = await core.Client.PostAsJsonAsync("api/v1/Common/additionalFields", new { fkId = "00100000000501", additionalFields = new[] { new { definitionCode = "FARBE", value = "Rot" } } });
        Assert.True(post.IsSuccessStatusCode, await post.Content.ReadAsStringAsync());
        // ToString on a JsonElement gives a string's value and the raw text of any other kind, so
        // this check holds whichever JSON kind the value comes back as.
        var field = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Common/additionalFields?type=1&fkIds=00100000000501")).EnumerateArray());
        var id = Assert.Single(Rows(core.Program, "SELECT ZusFeldID FROM ZUSATZFELDER"))[0];
        // The patch names the field by its row ID; Blau is no detail code, yet it is stored as
        // given in ZusFeldZeichen.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Common/additionalFields", new { fkId = "00100000000501", additionalFields = new[] { new { id, value = "Blau" } } });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var changed = Assert.Single(Rows(core.Program, "SELECT ZusFeldID, KunID, ZusFeldDefID, ZusFeldZeichen FROM ZUSATZFELDER"));
        // The delete body carries only the field ID.
        var delete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/Common/additionalField") { Content = JsonContent.Create(new { id }) });
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());

        Assert.Equal("FARBE", definition.GetProperty("code").GetString());
        Assert.Equal("ROT", value.GetProperty("code").GetString());
        Assert.Equal("Rot", field.GetProperty("value").ToString());
        // The row keeps its ID, customer and definition, and holds the new value.
        Assert.Equal([id, "00100000000501", "00100000001001", "Blau"], changed);
        Assert.Empty(Rows(core.Program, "SELECT * FROM ZUSATZFELDER"));
    }

    [Fact]
    public async Task Infobox_files_of_a_customer_are_stored_in_a_folder_listed_read_changed_and_deleted()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Infobox/infoboxFolders?infoboxTyp=3")).EnsureSuccessStatusCode();
        // The test user gets a user code, and folder 1 lists the KUNID property between semicolons
        // in its visibility string.
        Insert(core.Program, "BENUTZER", ("BenID", CoreApi.UserId), ("BenKode", "ANNA"));
        Insert(core.Program, "TEXTDEFPROPERTIES", ("TXDefID", "00100000001301"), ("FirmaID", "001"), ("TXDefKode", "KUNID"));
        Insert(core.Program, "TEXTDEFORDNER", ("TXDefOrdID", "00100000001401"), ("TXDefOrdNummer", 1), ("TXDefOrdBezeichnung1", "Verträge"), ("TXDefPropertySichtbarkeiten", ";KUNID;"));
        // another user without a group has hidden the folder for himself
        Insert(core.Program, "TEXTDEFORDNERRECHTE", ("TXDefOrdRechtID", "00100000001502"), ("FirmaID", "001"), ("TXDefOrdID", "00100000001401"), ("BenID", "00100000009901"),
            ("TXDefKode", "KUNID"), ("TXDefOrdRechtStufe", 1));
        // The rights row of the other user does not hide folder 1 from the test user: the folder
        // list below still returns it.
        const string customer = "00100000000501";

        // The file is sent as Base64 bytes with its folder number and name; the answer is an
        // object whose id names the stored file.
        var post = await core.Client.PostAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id = customer, foldernumber = 1, descriptionDE = "Vertrag",
            filename = "vertrag.txt", file = Convert.ToBase64String("Hello"u8.ToArray()) });
        Assert.True(post.IsSuccessStatusCode, await post.Content.ReadAsStringAsync());
        var id = (await post.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString();
        // Only the German description is patched, and the listing afterwards shows it as
        // description.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id, descriptionDE = "Vertrag 2024" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var folder = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>("api/v1/Infobox/infoboxFolders?infoboxTyp=3")).EnumerateArray());
        // Files are counted per folder and master row; one file is expected after the post and the
        // patch.
        var counted = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Infobox/infoboxFoldersWithFileCount?infoboxTyp=3&fkId={customer}")).EnumerateArray());
        var listed = Assert.Single((await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Infobox/infoboxFiles?infoboxTyp=3&id={customer}")).EnumerateArray());
        var file = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Infobox/infoboxFile?infoboxTyp=3&id={id}");
        // The content route returns the raw bytes, not JSON, and the type is checked to be
        // text/plain for the .txt file.
        var content = await core.Client.GetAsync($"api/v1/Infobox/infoboxFileContent?infoboxTyp=3&infoboxFileId={id}");
        // Unlike the Common routes, the Infobox delete takes the type and the ID in the query
        // string.
        var delete = await core.Client.DeleteAsync($"api/v1/Infobox/infoboxfile?infoboxTyp=3&id={id}");
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());

        Assert.Equal(1, folder.GetProperty("number").GetInt32());
        Assert.Equal(1, counted.GetProperty("files").GetInt32());
        Assert.Equal(id, listed.GetProperty("id").GetString());
        Assert.Equal("Vertrag 2024", listed.GetProperty("description").GetString());
        Assert.Equal("vertrag.txt", file.GetProperty("filename").GetString());
        Assert.Equal("text/plain", content.Content.Headers.ContentType!.MediaType);
        Assert.Equal("Hello", await content.Content.ReadAsStringAsync());
        // After the delete the customer has no files left in the listing.
        Assert.Empty((await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Infobox/infoboxFiles?infoboxTyp=3&id={customer}")).EnumerateArray());
        // an Italian electronic invoice is read back as a PDF
        var invoice = await core.Client.PostAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id = customer, foldernumber = 1, filename = "fattura.xml",
            file = Convert.ToBase64String("<p:FatturaElettronica xmlns:p=\"http://ivaservizi.agenziaentrate.gov.it/docs/xsd/fatture/v1.2\"><FatturaElettronicaBody/></p:FatturaElettronica>"u8.ToArray()) });
        // The XML invoice is reported under its file name with .pdf in place of .xml.
        var invoiceId = (await invoice.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString();
        Assert.Equal("fattura.pdf", (await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Infobox/infoboxFile?infoboxTyp=3&id={invoiceId}")).GetProperty("filename").GetString());
        // two files of one document: deleting one keeps the other
        var first = await core.Client.PostAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id = customer, foldernumber = 1, descriptionDE = "Anlagen",
            filename = "a.txt", file = Convert.ToBase64String("A"u8.ToArray()) });
        // Both files share one description; only the IDs in the answers tell them apart.
        var second = await core.Client.PostAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id = customer, foldernumber = 1, descriptionDE = "Anlagen",
            filename = "b.txt", file = Convert.ToBase64String("B"u8.ToArray()) });
        var secondId = (await second.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString();
        // The first ID is read inline from the first answer and deleted; the second file must
        // still be found by its ID under its own name.
        var deleteFirst = await core.Client.DeleteAsync($"api/v1/Infobox/infoboxfile?infoboxTyp=3&id={(await first.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString()}");
        Assert.True(deleteFirst.IsSuccessStatusCode, await deleteFirst.Content.ReadAsStringAsync());
        Assert.Equal("b.txt", (await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/Infobox/infoboxFile?infoboxTyp=3&id={secondId}")).GetProperty("filename").GetString());
        // a link whose name has no extension is stored as an Internet shortcut
        var link = await core.Client.PostAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id = customer, foldernumber = 1, filename = "Homepage", url = "https://example.com/" });
        Assert.True(link.IsSuccessStatusCode, await link.Content.ReadAsStringAsync());
        // The stored entry gets the URL extension even though no file bytes were sent.
        Assert.Equal("URL", (await link.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("extension").GetString());
    }

    [Fact]
    public async Task Infobox_file_is_refused_in_a_folder_the_user_may_only_read()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/Infobox/infoboxFolders?infoboxTyp=3")).EnsureSuccessStatusCode();
        Insert(core.Program, "BENUTZER", ("BenID", CoreApi.UserId), ("BenKode", "ANNA"));
        Insert(core.Program, "TEXTDEFPROPERTIES", ("TXDefID", "00100000001301"), ("FirmaID", "001"), ("TXDefKode", "KUNID"));
        Insert(core.Program, "TEXTDEFORDNER", ("TXDefOrdID", "00100000001401"), ("TXDefOrdNummer", 1), ("TXDefOrdBezeichnung1", "Verträge"), ("TXDefPropertySichtbarkeiten", ";KUNID;"));
        // The test user's own right on folder 1 is level 2; at this level the post below is
        // refused.
        Insert(core.Program, "TEXTDEFORDNERRECHTE", ("TXDefOrdRechtID", "00100000001501"), ("FirmaID", "001"), ("TXDefOrdID", "00100000001401"), ("BenID", CoreApi.UserId),
            ("TXDefKode", "KUNID"), ("TXDefOrdRechtStufe", 2));

        var post = await core.Client.PostAsJsonAsync("api/v1/Infobox/infoboxfile", new { infoboxTyp = 3, id = "00100000000501", foldernumber = 1,
            filename = "vertrag.txt", file = Convert.ToBase64String("Hello"u8.ToArray()) });

        // The refusal is a 500 whose Message names the missing right.
        Assert.Equal(HttpStatusCode.InternalServerError, post.StatusCode);
        Assert.Equal("There is no right to create documents in this folder", (await post.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("Message").GetString());
        // No file row is left behind after the refusal.
        Assert.Empty(Rows(core.Program, "SELECT * FROM TEXTDOKDATEIEN"));
    }

    [Fact]
    public async Task Sales_opportunities_are_listed_counted_read_changed_and_deleted()
    {
        using var core = new CoreApi();
        (await core.Client.GetAsync("api/v1/SalesOpportunities/count")).EnsureSuccessStatusCode();
        // The register VC gives the first part of the number and the year 2024 the middle part; a
        // creation date of 2 May 2024 falls inside that year.
        Insert(core.Program, "REGISTER", ("RegID", "00100000000601"), ("FirmaID", "001"), ("RegArt", 1002), ("RegKode", "VC"));
        Insert(core.Program, "JAHRE", ("JahrID", "00100000000701"), ("FirmaID", "001"), ("JahrTyp", 1), ("JahrKode", "2024"),
            ("JahrDatumBeginn", "2024-01-01 00:00:00"), ("JahrDatumEnde", "2024-12-31 00:00:00"));
        // The post names the register by code only, and the id from its answer is used for every
        // later call.
        var post = await core.Client.PostAsJsonAsync("api/v1/SalesOpportunities", new { register = new { code = "VC" }, creationDate = "2024-05-02", descriptionDe = "Erste" });
        var id = (await post.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("id").GetString();
        // The closing probability value HOCH is added after the create, and the patch below sets
        // it.
        Insert(core.Program, "KLASSIFIZIERUNGSDEF", ("KlaDefID", "00100000000903"), ("FirmaID", "001"), ("KlaDefKode", "AW"), ("KlaDefTyp", 62), ("KlaDefAbschlusswahrsch", 1));
        Insert(core.Program, "KLASSIFIZIERUNGEN", ("KlaID", "00100000000913"), ("FirmaID", "001"), ("KlaDefID", "00100000000903"), ("KlaKode1", "HOCH"));
        Insert(core.Program, "SPRACHEN", ("SprID", "DE "), ("FirmaID", "001"), ("SprReihenfolge", "1"));

        // One patch sets the German description, the volume and the probability by code.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/SalesOpportunities", new { id, descriptionDe = "Geändert", volume = 1200.5, balancingProbability = new { code = "hoch" } });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        // the closing probability code is matched regardless of case
        Assert.Equal("00100000000913", Assert.Single(Rows(core.Program, "SELECT KlaID FROM VKCHANCENKLASSIFIZIERUNGEN")).Single());
        // count, list, the plain list and the single read are all taken before the delete.
        var count = await core.Client.GetFromJsonAsync<long>("api/v1/SalesOpportunities/count");
        var list = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/SalesOpportunities/list");
        var all = await core.Client.GetFromJsonAsync<JsonElement>("api/v1/SalesOpportunities");
        var one = await core.Client.GetFromJsonAsync<JsonElement>($"api/v1/SalesOpportunities/id/{id}");
        var delete = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/SalesOpportunities") { Content = JsonContent.Create(new { id }) });
        Assert.True(delete.IsSuccessStatusCode, await delete.Content.ReadAsStringAsync());

        Assert.Equal(1, count);
        Assert.Equal(id, Assert.Single(list.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(id, Assert.Single(all.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("Geändert", one.GetProperty("description").GetString());
        // The number joins the register code, the year code and a running number with " - ": VC,
        // 2024 and 1 give "VC - 2024 - 1".
        Assert.Equal("VC - 2024 - 1", one.GetProperty("number").GetString());
        // After the delete the count is 0 again.
        Assert.Equal(0, await core.Client.GetFromJsonAsync<long>("api/v1/SalesOpportunities/count"));

        // a create that fails after the number is drawn releases the register number
        var failed = await core.Client.PostAsJsonAsync("api/v1/SalesOpportunities", new { register = new { code = "VC" }, creationDate = "2024-05-03", descriptionDe = "Zweite",
            balancingProbability = new { id = "00100000000999" } });
        // 00100000000999 matches no classification row, so this create fails.
        Assert.False(failed.IsSuccessStatusCode);
        // Exactly one register-number row exists, and its LOCKHANDLE is null, so no lock is held
        // on it after the failure.
        Assert.Null(Assert.Single(Rows(core.Program, "SELECT LOCKHANDLE FROM STANDIN_REGISTERNUMMERN"))[0]);
    }

    /// <summary>
    /// Adds a row with the given values, 0 in the table's other columns that must have a value.
    /// </summary>
    private static void Insert<T>(ProgramsFactory<T> program, string table, params (string Column, object Value)[] values) where T : class
    {
        // Foreign Keys=False lets a row refer to parents that were never inserted, such as a note
        // of a customer that has no customer row.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        var columns = new List<(string Column, object Value)>(values);
        foreach (var row in Rows(connection, $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL"))
        {
            // Columns already given are matched without regard to case, so a given value is never
            // replaced by 0 just because of how its name is spelt.
            if (!columns.Any(q => q.Column.Equals((string)row[0]!, StringComparison.OrdinalIgnoreCase)))
            {
                // Each required column not given gets 0; e.g. an insert into SPRACHEN with three
                // values and one more required column writes four columns bound to $1 to $4.
                columns.Add(((string)row[0]!, 0));
            }
        }
        using var command = connection.CreateCommand();
        // Columns and placeholders are built from the same list in the same order, so the column
        // at index i is bound to $(i+1).
        command.CommandText = $"INSERT INTO {table} ({string.Join(", ", columns.Select(q => q.Column))}) VALUES ({string.Join(", ", columns.Select((_, i) => "$" + (i + 1)))})";
        for (var i = 0; i < columns.Count; i++)
        {
            command.Parameters.AddWithValue("$" + (i + 1), columns[i].Value);
        }
        command.ExecuteNonQuery();
    }

    /// <summary>
    /// Opens a new connection on the program's RADIX.db, with foreign keys left at the connection
    /// default, and returns the rows of one query.
    /// </summary>
    private static List<object?[]> Rows<T>(ProgramsFactory<T> program, string sql, params object[] values) where T : class
    {
        using var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")}");
        connection.Open();
        return Rows(connection, sql, values);
    }

    /// <summary>
    /// Runs sql with values bound to $1, $2 and so on in order, and returns every row as an array
    /// of its column values.
    /// </summary>
    private static List<object?[]> Rows(SqliteConnection connection, string sql, params object[] values)
    {
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            command.Parameters.AddWithValue("$" + (i + 1), values[i]);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            var row = new object?[reader.FieldCount];
            // GetValues fills the array with the row's values, and DBNull stays DBNull until the
            // mapping below.
            reader.GetValues(row!);
            // DBNull becomes null and strings are trimmed, so a language ID stored as "DE " reads
            // as "DE"; other values, such as SQLite integers read as long, pass unchanged.
            rows.Add(row.Select(q => q is DBNull ? null : q is string s ? s.Trim() : q).ToArray());
        }
        return rows;
    }
}
