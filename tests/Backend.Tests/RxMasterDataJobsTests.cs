/*
 * Drives the RxPlusService routes through a client logged in by RxApi, mostly in post, get, patch,
 * put and delete order on a single record. Each test creates its own RxApi, seeds the rows its
 * route needs with Row, and reads the results either through Get or from the tables through Query
 * and Single. Ok and Get turn every refused answer into a test failure that shows the status and
 * body. Queries use $1, $2… parameters, and Row relies on the same helper to fill in each required
 * column the test leaves out.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Backend.Tests;

/// <summary>
/// RxPlusService routes of customers, shipping addresses, contacts, serial numbers,
/// synchronisation and the common master data (RxApi), on a new stand-in database: one test a
/// job, the rows a route writes read back from the tables or through the route's own query.
/// </summary>
public class RxMasterDataJobsTests
{
    [Fact]
    public async Task Customer_post_get_patch_put_and_delete()
    {
        using var rx = new RxApi();

        // Ok strips the JSON quotes, so id is the bare customer id that the later calls send back.
        var id = await Ok(await rx.Client.PostAsJsonAsync("api/customer", new { description = "Rossi Srl", street = "Via Roma", town = "Bolzano", language = "IT" }));
        var posted = Assert.Single((await Get(rx, $"api/customer?id={id}")).EnumerateArray());
        // The patch sends only the note; the later get still shows it after the put, which sends
        // no note.
        await Ok(await rx.Client.PatchAsJsonAsync("api/customer", new { id, note = "pays late" }));
        // After the put, the description reads Rossi Spa while the note stays "pays late", as the
        // second assertion checks.
        await Ok(await rx.Client.PutAsJsonAsync("api/customer", new { id, description = "Rossi Spa", language = "IT" }));
        var put = Assert.Single((await Get(rx, $"api/customer?id={id}")).EnumerateArray());
        // Delete takes its id in a JSON body, so the request is built by hand rather than with
        // DeleteAsync.
        var deleted = await Ok(await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/customer") { Content = JsonContent.Create(new { id }) }));

        Assert.Equal(("Rossi Srl", "Via Roma"), (posted.GetProperty("description").GetString(), posted.GetProperty("street").GetString()));
        Assert.Equal(("Rossi Spa", "pays late"), (put.GetProperty("description").GetString(), put.GetProperty("note").GetString()));
        Assert.Equal("true", deleted);
    }

    /// <summary>
    /// A customer with its address (language Italian), as the shipping address and contact routes need it.
    /// </summary>
    private static RxApi WithCustomer()
    {
        // The address carries the three-character language id "IT " with its trailing space, as
        // SPRACHEN ids are stored.
        var rx = new RxApi();
        Row(rx, "ADRESSEN", new() { ["AdrID"] = "00100000000981", ["FirmaID"] = "001", ["AdrBezeichnung"] = "Rossi Srl", ["AdrKorrSprID"] = "IT " });
        // The customer reaches its address through AdrID; the contact route below is posted with
        // the address id but listed by the customer id.
        Row(rx, "KUNDEN", new() { ["KunID"] = "00100000000991", ["FirmaID"] = "001", ["AdrID"] = "00100000000981", ["KunNummer"] = 1 });
        return rx;
    }

    [Fact]
    public async Task Shipping_address_post_get_patch_put_and_delete()
    {
        using var rx = WithCustomer();

        // The shipping address is posted under the customer id and later read back through the
        // same customerId query.
        var id = await Ok(await rx.Client.PostAsJsonAsync("api/customer/shippingaddress", new { customerId = "00100000000991", description = "Warehouse", street = "Via Po", searchtext = "WAREHOUSE" }));
        var posted = Assert.Single((await Get(rx, "api/customer/shippingaddress?customerId=00100000000991")).EnumerateArray());
        await Ok(await rx.Client.PatchAsJsonAsync("api/customer/shippingaddress", new { id, street = "Via Adige" }));
        // The put sends description, street and search text together, replacing what the post and
        // patch left.
        await Ok(await rx.Client.PutAsJsonAsync("api/customer/shippingaddress", new { id, description = "Depot", street = "Via Adige", searchtext = "DEPOT" }));
        var put = Assert.Single((await Get(rx, "api/customer/shippingaddress?customerId=00100000000991")).EnumerateArray());
        var deleted = await Ok(await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/customer/shippingaddress") { Content = JsonContent.Create(new { id }) }));

        Assert.Equal((id, "Warehouse", "Via Po"), (posted.GetProperty("id").GetString(), posted.GetProperty("description").GetString(), posted.GetProperty("street").GetString()));
        Assert.Equal(("Depot", "Via Adige"), (put.GetProperty("description").GetString(), put.GetProperty("street").GetString()));
        Assert.Equal("true", deleted);
        // After the delete no row is left in KUNDENZUSATZADRESSEN.
        Assert.Equal(0L, Single(rx, "SELECT COUNT(*) FROM KUNDENZUSATZADRESSEN")[0]);
    }

    [Fact]
    public async Task Contact_post_get_patch_put_and_delete()
    {
        using var rx = WithCustomer();

        var id = await Ok(await rx.Client.PostAsJsonAsync("api/customer/contact", new { addressId = "00100000000981", description = "Mario Rossi", firstname = "Mario" }));
        // The get by customerId finds the contact posted under the customer's address id.
        var posted = Assert.Single((await Get(rx, "api/customer/contact?customerId=00100000000991")).EnumerateArray());
        await Ok(await rx.Client.PatchAsJsonAsync("api/customer/contact", new { id, department = "Sales" }));
        await Ok(await rx.Client.PutAsJsonAsync("api/customer/contact", new { id, description = "Maria Rossi", firstname = "Maria", department = "Sales" }));
        // This time the contact is read by its own id rather than by customer.
        var put = Assert.Single((await Get(rx, $"api/customer/contact?id={id}")).EnumerateArray());
        var deleted = await Ok(await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/customer/contact") { Content = JsonContent.Create(new { id }) }));

        Assert.Equal((id, "Mario"), (posted.GetProperty("id").GetString(), posted.GetProperty("firstname").GetString()));
        Assert.Equal(("Maria", "Sales"), (put.GetProperty("firstname").GetString(), put.GetProperty("department").GetString()));
        Assert.Equal("true", deleted);
    }

    [Fact]
    public async Task Contact_post_is_refused_without_a_description()
    {
        using var rx = WithCustomer();

        // The same post as in the contact test but without a description; it must be refused.
        var response = await rx.Client.PostAsJsonAsync("api/customer/contact", new { addressId = "00100000000981", firstname = "Mario" });

        Assert.False(response.IsSuccessStatusCode);
    }

    [Fact]
    public async Task Note_post_writes_a_customer_note_and_delete_removes_it()
    {
        using var rx = WithCustomer();
        // The employee and note group rows exist so that the note's MitArbID and Ntzgrpid can
        // point at them.
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000951", ["FirmaID"] = "001", ["MitArbKode"] = "ANNA" });
        Row(rx, "NOTIZENGRUPPEN", new() { ["Ntzgrpid"] = "00100000000961", ["FirmaID"] = "001", ["NtzGrpKode"] = "CALL" });

        // Type 1 with the customer's id as fkId writes the note into KUNDENNOTIZEN, as the row
        // read below shows.
        var id = await Ok(await rx.Client.PostAsJsonAsync("api/common/note", new
        {
            type = 1, fkId = "00100000000991", subject = "Called", note = "wants an offer", employeeId = "00100000000951", notegroupId = "00100000000961",
        }));
        const string rtf = @"{\rtf1\ansi\f0\pard Sent the offer\par}";
        // The second note carries RTF text and no note group.
        var rtfId = await Ok(await rx.Client.PostAsJsonAsync("api/common/note", new { type = 1, fkId = "00100000000991", subject = "Mailed", note = rtf, employeeId = "00100000000951" }));
        var row = Single(rx, "SELECT KunID, KunNotizBetreff, KunNotizTextNoRTF, MitArbID, Ntzgrpid FROM KUNDENNOTIZEN WHERE KunNotizID = $1", id);
        // The listed notes are keyed by id, each holding the stored note and its plain-text form.
        var listed = (await Get(rx, "api/common/note?type=1&fkId=00100000000991")).EnumerateArray()
            .ToDictionary(q => q.GetProperty("id").GetString()!, q => (q.GetProperty("note").GetString(), q.GetProperty("noteNoRtf").GetString()));
        // Delete needs the type as well as the id.
        var deleted = await Ok(await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/common/note") { Content = JsonContent.Create(new { id, type = 1 }) }));

        // The plain note's text lands in KunNotizTextNoRTF unchanged.
        Assert.Equal(new object?[] { "00100000000991", "Called", "wants an offer", "00100000000951", "00100000000961" }, row);
        // a plain note reads back as it is; an RTF note keeps its RTF and gives its plain text
        Assert.Equal(("wants an offer", "wants an offer"), listed[id]);
        // The RTF note's plain-text form is only the text inside the paragraph, "Sent the offer".
        Assert.Equal((rtf, "Sent the offer"), listed[rtfId]);
        Assert.Equal("true", deleted);
        // The deleted note's row is gone from the table.
        Assert.Equal(0L, Single(rx, "SELECT COUNT(*) FROM KUNDENNOTIZEN WHERE KunNotizID = $1", id)[0]);

        // a note of another company is not deleted
        Row(rx, "KUNDENNOTIZEN", new() { ["KunNotizID"] = "00200000000971", ["FirmaID"] = "002", ["KunID"] = "00200000000991", ["KunNotizBetreff"] = "Called" });
        var foreignDelete = await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/common/note") { Content = JsonContent.Create(new { id = "00200000000971", type = 1 }) });
        Assert.False(foreignDelete.IsSuccessStatusCode);
        // The row of company 002 is still there after the refused delete.
        Assert.Equal(1L, Single(rx, "SELECT COUNT(*) FROM KUNDENNOTIZEN WHERE KunNotizID = '00200000000971'")[0]);
    }

    [Fact]
    public async Task Notes_of_a_customer_and_the_active_note_groups()
    {
        using var rx = new RxApi();
        // Both groups belong to company 001; OLD is marked inactive and must not be listed.
        Row(rx, "NOTIZENGRUPPEN", new() { ["Ntzgrpid"] = "00100000000961", ["FirmaID"] = "001", ["NtzGrpKode"] = "CALL", ["NtzGrpBezeichnung3"] = "Call" });
        Row(rx, "NOTIZENGRUPPEN", new() { ["Ntzgrpid"] = "00100000000962", ["FirmaID"] = "001", ["NtzGrpKode"] = "OLD", ["NtzGrpinaktiv"] = 1 });
        Row(rx, "KUNDENNOTIZEN", new() { ["KunNotizID"] = "00100000000971", ["FirmaID"] = "001", ["KunID"] = "00100000000991", ["KunNotizBetreff"] = "Called" });
        // The supplier note uses the same id as the customer's, but type 1 lists only the
        // KUNDENNOTIZEN row.
        Row(rx, "LIEFERANTENNOTIZEN", new() { ["LiefNotizID"] = "00100000000972", ["FirmaID"] = "001", ["LiefID"] = "00100000000991", ["LiefNotizBetreff"] = "Supplier" });

        var groups = await Get(rx, "api/common/notegroup");
        var notes = await Get(rx, "api/common/note?type=1&fkId=00100000000991");

        // The single listed group is CALL, and its description comes from NtzGrpBezeichnung3.
        Assert.Equal(("CALL", "Call"), (Assert.Single(groups.EnumerateArray()).GetProperty("code").GetString(), groups[0].GetProperty("description").GetString()));
        Assert.Equal("00100000000971", Assert.Single(notes.EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Servicemanagement_note_post_get_patch_put_and_delete()
    {
        using var rx = new RxApi();
        // The employee is tied to the logged-in user's BenID; the posted note gets this employee
        // although the post names none.
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000951", ["FirmaID"] = "001", ["MitArbKode"] = "ANNA", ["BenID"] = "00100000000001" });

        // The route path is spelled servicemanangementnote, exactly as the routes are called here.
        var id = await Ok(await rx.Client.PostAsJsonAsync("api/common/servicemanangementnote", new { fkId = "00100000000971", type = 2, note = "Pump replaced", date = "2025-03-05" }));
        var posted = Assert.Single((await Get(rx, "api/common/servicemanangementnote?type=2&fkId=00100000000971")).EnumerateArray());
        // The patch sends only doneOn; the put that follows replaces the text and names the
        // employee.
        await Ok(await rx.Client.PatchAsJsonAsync("api/common/servicemanangementnote", new { id, doneOn = "2025-03-06" }));
        await Ok(await rx.Client.PutAsJsonAsync("api/common/servicemanangementnote", new { id, note = "Pump and seal replaced", employeeId = "00100000000951", date = "2025-03-05" }));
        var put = Assert.Single((await Get(rx, $"api/common/servicemanangementnote?id={id}")).EnumerateArray());
        var deleted = await Ok(await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/common/servicemanangementnote") { Content = JsonContent.Create(new { id }) }));

        // The plain text is trimmed before it is compared.
        Assert.Equal(("00100000000971", "Pump replaced", "00100000000951"), (posted.GetProperty("fkId").GetString(), posted.GetProperty("noteNoRtf").GetString()?.Trim(), posted.GetProperty("employeeId").GetString()));
        Assert.Equal("Pump and seal replaced", put.GetProperty("noteNoRtf").GetString()?.Trim());
        Assert.Equal("true", deleted);
        // The note lived in SMNOTIZEN; after the delete that table is empty.
        Assert.Equal(0L, Single(rx, "SELECT COUNT(*) FROM SMNOTIZEN")[0]);
    }

    [Fact]
    public async Task Servicemanagement_comment_post_get_patch_put_read_and_delete()
    {
        using var rx = new RxApi();
        // As in the note test, the employee row links to the logged-in user so the comment gets an
        // employee without naming one.
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000951", ["FirmaID"] = "001", ["MitArbKode"] = "ANNA", ["BenID"] = "00100000000001" });
        // the infobox files of a comment are those of the text definition SMNOTIZID
        Row(rx, "TEXTDEFPROPERTIES", new() { ["TXDefID"] = "00100000000961", ["FirmaID"] = "001", ["TXDefKode"] = "SMNOTIZID" });

        // The post answers with the whole comment as JSON, so its id is read from the object
        // rather than through Ok.
        var posted = await (await rx.Client.PostAsJsonAsync("api/common/ServiceManagementComment", new { fkId = "00100000000971", type = 1, note = "Customer called", external = true })).Content.ReadFromJsonAsync<JsonElement>();
        var id = posted.GetProperty("id").GetString();
        // The patch changes the text and sets a date with its time.
        await Ok(await rx.Client.PatchAsJsonAsync("api/common/ServiceManagementComment", new { id, note = "Customer called twice", date = "2025-03-12T08:00:00.000Z" }));
        var patched = Assert.Single((await Get(rx, "api/common/ServiceManagementComment?type=1&fkId=00100000000971")).EnumerateArray());
        // This marks every external unread comment of the fkId and type as read, filling
        // SMNotizGelesenAm.
        await Ok(await rx.Client.PatchAsJsonAsync("api/common/ServiceManagementCommentSetAllExternalUnreadToRead", new { fkId = "00100000000971", type = 1 }));
        var read = Single(rx, "SELECT SMNotizGelesenAm FROM SMNOTIZEN WHERE SMNotizID = $1", id)[0];
        // The put turns the comment internal; the row read next shows SMNotizIntExt 1 and the read
        // date cleared to null.
        await Ok(await rx.Client.PutAsJsonAsync("api/common/ServiceManagementComment", new { id, note = "Answered", external = false }));
        var put = Single(rx, "SELECT SMNotizIntExt, SMNotizGelesenAm FROM SMNOTIZEN WHERE SMNotizID = $1", id);
        var deleted = await Ok(await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/common/ServiceManagementComment") { Content = JsonContent.Create(new { id }) }));

        Assert.Equal(("00100000000971", true, "00100000000951"), (posted.GetProperty("fkId").GetString(), posted.GetProperty("external").GetBoolean(), posted.GetProperty("employee").GetProperty("id").GetString()));
        // Contains is used because the returned note may hold more than the plain text sent.
        Assert.Contains("Customer called twice", patched.GetProperty("note").GetString());
        Assert.Equal("2025-03-12T08:00:00.000Z", patched.GetProperty("date").GetString()); // the date's time, not the creation's
        // The read date was set by the mark-as-read patch.
        Assert.NotNull(read);
        // SQLite integers read back as long, hence 1L.
        Assert.Equal(new object?[] { 1L, null }, put);
        Assert.Equal("true", deleted);
        Assert.Equal(0L, Single(rx, "SELECT COUNT(*) FROM SMNOTIZEN")[0]);
    }

    [Fact]
    public async Task Servicemanagement_comment_of_another_company_is_neither_put_patched_nor_deleted()
    {
        using var rx = new RxApi();
        // The comment belongs to company 002, so none of the three requests below may touch it.
        Row(rx, "SMNOTIZEN", new() { ["SMNotizID"] = "00200000000971", ["FirmaID"] = "002", ["SMNotizTyp"] = 2, ["SMNotizText"] = "Other company", ["SMNotizIntExt"] = 1 });

        var put = await rx.Client.PutAsJsonAsync("api/common/ServiceManagementComment", new { id = "00200000000971", note = "Overwritten" });
        var patch = await rx.Client.PatchAsJsonAsync("api/common/ServiceManagementComment", new { id = "00200000000971", note = "Patched" });
        var delete = await rx.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/common/ServiceManagementComment") { Content = JsonContent.Create(new { id = "00200000000971" }) });

        Assert.False(put.IsSuccessStatusCode);
        Assert.False(patch.IsSuccessStatusCode);
        Assert.False(delete.IsSuccessStatusCode);
        // The text is still the original one after the three refused requests.
        Assert.Equal(new object?[] { "Other company" }, Single(rx, "SELECT SMNotizText FROM SMNOTIZEN WHERE SMNotizID = '00200000000971'"));
    }

    [Fact]
    public async Task Additionalfields_of_tickets_and_activities_are_posted_read_and_put()
    {
        using var rx = new RxApi();
        // numeric fields entered in the service app: one of tickets (14), one of activities (68)
        Row(rx, "ZUSATZFELDERDEF", new() { ["ZusFeldDefID"] = "00100000000941", ["FirmaID"] = "001", ["ZusFeldDefKode"] = "HOURS", ["ZusFeldDefTyp"] = 14, ["ZusFeldDefFeldTyp"] = 2, ["ZusFeldEingabeServiceApp"] = 1 });
        Row(rx, "ZUSATZFELDERDEF", new() { ["ZusFeldDefID"] = "00100000000942", ["FirmaID"] = "001", ["ZusFeldDefKode"] = "KM", ["ZusFeldDefTyp"] = 68, ["ZusFeldDefFeldTyp"] = 2, ["ZusFeldEingabeServiceApp"] = 1 });
        const string ticket = "00100000000971", activity = "00100000000972", other = "00100000000973";

        // Each post answers "true"; the generic route at the third post stores a field for an id
        // that is neither this ticket nor this activity.
        Assert.Equal("true", await Ok(await rx.Client.PostAsJsonAsync("api/common/additionalfieldsOfTickets", new { fkId = ticket, additionalfields = new[] { new { definitionId = "00100000000941", value = "2.5" } } })));
        Assert.Equal("true", await Ok(await rx.Client.PostAsJsonAsync("api/common/additionalfieldsOfActivities", new { fkId = activity, additionalfields = new[] { new { definitionId = "00100000000942", value = "40" } } })));
        Assert.Equal("true", await Ok(await rx.Client.PostAsJsonAsync("api/common/additionalfields", new { fkId = other, additionalfields = new[] { new { definitionId = "00100000000942", value = "7" } } })));
        // The ticket route takes a list of fkIds and answers one entry per fkId, each holding its
        // additional fields.
        var tickets = Assert.Single((await Get(rx, $"api/common/additionalfieldsOfTickets?fkIds={ticket}")).EnumerateArray());
        var field = Assert.Single(tickets.GetProperty("additionalfields").EnumerateArray());
        var fieldId = field.GetProperty("id").GetString();
        // The generic get with type 68 answers one object, not an array, whose additionalfields
        // hold the activity's KM field.
        var kmId = Assert.Single((await Get(rx, $"api/common/additionalfields?type=68&fkId={activity}")).GetProperty("additionalfields").EnumerateArray()).GetProperty("id").GetString();
        // The field written through the generic route is read back through the activities route.
        var otherId = Assert.Single((await Get(rx, $"api/common/additionalfieldsOfActivities?fkIds={other}")).EnumerateArray()).GetProperty("additionalfields")[0].GetProperty("id").GetString();
        // The put routes answer the fkId rather than "true"; the id in each field picks the row to
        // update.
        Assert.Equal(ticket, await Ok(await rx.Client.PutAsJsonAsync("api/common/additionalfieldsOfTickets", new { fkId = ticket, additionalfields = new[] { new { id = fieldId, definitionId = "00100000000941", value = "3" } } })));
        Assert.Equal(activity, await Ok(await rx.Client.PutAsJsonAsync("api/common/additionalfieldsOfActivities", new { fkId = activity, additionalfields = new[] { new { id = kmId, definitionId = "00100000000942", value = "45" } } })));
        // A null value on put removes the field's row, as the last assertion checks.
        Assert.Equal(other, await Ok(await rx.Client.PutAsJsonAsync("api/common/additionalfields", new { fkId = other, additionalfields = new[] { new { id = otherId, definitionId = "00100000000942", value = (string?)null } } })));

        Assert.Equal(2.5m, field.GetProperty("numberValue").GetDecimal());
        // CAST to REAL makes the stored number read back as a double, whatever type it was stored
        // with.
        Assert.Equal(new object?[] { 3.0 }, Single(rx, "SELECT CAST(ZusFeldZahl AS REAL) FROM ZUSATZFELDER WHERE ZusFeldID = $1", fieldId));
        Assert.Equal(new object?[] { 45.0 }, Single(rx, "SELECT CAST(ZusFeldZahl AS REAL) FROM ZUSATZFELDER WHERE ZusFeldID = $1", kmId));
        Assert.Empty(Query(rx, "SELECT 1 FROM ZUSATZFELDER WHERE ZusFeldID = $1", otherId));
    }

    [Fact]
    public async Task Additionalfield_definitions_of_a_type_for_the_app_and_the_values_of_a_selection()
    {
        using var rx = new RxApi();
        // COLOR is the only definition of type 14 that is entered in the app.
        Row(rx, "ZUSATZFELDERDEF", new() { ["ZusFeldDefID"] = "00100000000941", ["FirmaID"] = "001", ["ZusFeldDefKode"] = "COLOR", ["ZusFeldDefTyp"] = 14, ["ZusFeldDefFeldTyp"] = 8, ["ZusFeldEingabeServiceApp"] = 1 });
        // INTERNAL has type 14 but no ZusFeldEingabeServiceApp set, so onlyForApp leaves it out.
        Row(rx, "ZUSATZFELDERDEF", new() { ["ZusFeldDefID"] = "00100000000942", ["FirmaID"] = "001", ["ZusFeldDefKode"] = "INTERNAL", ["ZusFeldDefTyp"] = 14, ["ZusFeldDefFeldTyp"] = 8 });
        Row(rx, "ZUSATZFELDERDEF", new() { ["ZusFeldDefID"] = "00100000000943", ["FirmaID"] = "001", ["ZusFeldDefKode"] = "KM", ["ZusFeldDefTyp"] = 68, ["ZusFeldDefFeldTyp"] = 2, ["ZusFeldEingabeServiceApp"] = 1 });
        Row(rx, "ZUSATZFELDERDEFDETAIL", new() { ["ZusFeldDefDetID"] = "00100000000951", ["FirmaID"] = "001", ["ZusFeldDefID"] = "00100000000941", ["ZusFeldDefDetKode"] = "RED", ["ZusFeldDefDetBezeichnung3"] = "Red" });
        // The inactive value OLD is not listed for the definition.
        Row(rx, "ZUSATZFELDERDEFDETAIL", new() { ["ZusFeldDefDetID"] = "00100000000952", ["FirmaID"] = "001", ["ZusFeldDefID"] = "00100000000941", ["ZusFeldDefDetKode"] = "OLD", ["ZusFeldDefDetInaktiv"] = 1 });

        var definitions = await Get(rx, "api/common/additionalfieldDefinition?type=14&onlyForApp=true");
        var values = await Get(rx, "api/common/additionalfieldDefinitionValue?additionalfieldDefinitionId=00100000000941");

        Assert.Equal("COLOR", Assert.Single(definitions.EnumerateArray()).GetProperty("code").GetString());
        // The value's description comes from ZusFeldDefDetBezeichnung3.
        Assert.Equal(("RED", "Red"), (Assert.Single(values.EnumerateArray()).GetProperty("code").GetString(), values[0].GetProperty("description").GetString()));
    }

    [Fact]
    public async Task Synchronisation_lists_the_data_types_of_a_device_and_hands_out_a_block()
    {
        using var rx = new RxApi();
        // SprDialogSprache 1 makes Italiano a dialog language, the one row the Common_Languages
        // block is expected to hand out.
        Row(rx, "SPRACHEN", new() { ["SprID"] = "IT ", ["FirmaID"] = "001", ["SprBezeichnung"] = "Italiano", ["SprReihenfolge"] = 1, ["SprDialogSprache"] = 1 });
        // a ticket whose activity is ANNA's, in a state of the ticket list (created)
        Row(rx, "JAHRE", new() { ["JahrID"] = "00100000000901", ["FirmaID"] = "001", ["JahrTyp"] = 1, ["JahrKode"] = "2025", ["JahrDatumBeginn"] = "2000-01-01 00:00:00", ["JahrDatumEnde"] = "2099-12-31 00:00:00" });
        // The ticket register points at the activity register AKT through RegVerbundeneRegID.
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000911", ["FirmaID"] = "001", ["RegKode"] = "TCK", ["RegArt"] = 801, ["RegVerbundeneRegID"] = "00100000000912" });
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000912", ["FirmaID"] = "001", ["RegKode"] = "AKT" });
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000921", ["FirmaID"] = "001", ["SMZustandKode"] = "NEW", ["SMZustandStatus"] = 50 });
        Row(rx, "SMFAKTURIERARTEN", new() { ["SMFakArtID"] = "00100000000931", ["FirmaID"] = "001", ["SMFakArtKode"] = "INV" });
        Row(rx, "AKTIVITAETENARTEN", new() { ["AktArtID"] = "00100000000941", ["FirmaID"] = "001", ["AktArtKode"] = "REP", ["SMFakArtID"] = "00100000000931" });
        // The employee is the logged-in user's, and the ticket is posted for this employee.
        Row(rx, "MITARBEITER", new() { ["MitArbID"] = "00100000000951", ["FirmaID"] = "001", ["BenID"] = "00100000000001", ["DepotID"] = "00100000000961" });
        // The ticket post answers a JSON object, so Ok must keep the body untrimmed for it to
        // parse.
        var ticketId = JsonDocument.Parse(await Ok(await rx.Client.PostAsJsonAsync("api/ticket", new
        {
            registerId = "00100000000911", customerId = "00100000000991", employeeId = "00100000000951", description = "Pump leaks",
            stateId = "00100000000921", activityTypeId = "00100000000941", documentdate = "2025-03-05",
        }), trim: false)).RootElement.GetProperty("ticketId").GetString();

        // The device id is passed as a query value; each entry of synchronisationDetails names a
        // data type with its count and first block.
        var sync = await Get(rx, "api/synchronisation?deviceId=TAB-1");
        // The type is matched under either of two names, so the test holds whichever name the list
        // uses.
        var languages = sync.GetProperty("synchronisationDetails").EnumerateArray().Single(q => q.GetProperty("type").GetString() is "Common_Languages" or "Language");
        var tickets = sync.GetProperty("synchronisationDetails").EnumerateArray().Single(q => q.GetProperty("type").GetString() is "Ticket" or "ServiceOrders");
        // Blocks are fetched per type and block number, starting at 1.
        var block = await Get(rx, "api/synchronisation/data?deviceId=TAB-1&type=Common_Languages&blockNumber=1");
        var ticketBlock = await Get(rx, "api/synchronisation/data?deviceId=TAB-1&type=Ticket&blockNumber=1");

        // One language in the list, starting with block 1.
        Assert.Equal((1, 1), (languages.GetProperty("dataCount").GetInt32(), languages.GetProperty("startWithBlock").GetInt32()));
        Assert.Equal("Italiano", Assert.Single(block.GetProperty("data").EnumerateArray()).GetProperty("description").GetString());
        Assert.Equal(1, tickets.GetProperty("dataCount").GetInt32());
        Assert.Equal(ticketId, Assert.Single(ticketBlock.GetProperty("data").EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Spare_parts_installed_in_a_serialnumber_are_summed_per_article_and_a_filter_is_required()
    {
        using var rx = new RxApi();
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000502", ["FirmaID"] = "001", ["ArtKode"] = "VALVE", ["ArtSuchText"] = "Valve", ["ArtSeriennummer"] = 0 });
        // Two installations of the same article in one serial number, 2 and 1 pieces, so the spare
        // part route sums them to 3.0.
        Row(rx, "SERIENNUMMERNDETAIL", new() { ["SNDetID"] = "00100000000931", ["FirmaID"] = "001", ["Snid"] = "00100000000901", ["ArtID"] = "00100000000502", ["SNDetMenge"] = 2, ["SNDetEinbauDatum"] = "2025-03-05 00:00:00" });
        Row(rx, "SERIENNUMMERNDETAIL", new() { ["SNDetID"] = "00100000000932", ["FirmaID"] = "001", ["Snid"] = "00100000000901", ["ArtID"] = "00100000000502", ["SNDetMenge"] = 1, ["SNDetEinbauDatum"] = "2025-03-05 00:00:00" });

        Row(rx, "DEPOTS", new() { ["DepotID"] = "00100000000961", ["FirmaID"] = "001", ["DepotKode"] = "CAR" });
        Row(rx, "SPRACHEN", new() { ["SprID"] = "EN ", ["FirmaID"] = "001" });
        // PUMP has serial numbers and stock movement; its stock is held per serial number in
        // SERIENNUMMERNSUMMEN.
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000503", ["FirmaID"] = "001", ["ArtKode"] = "PUMP", ["ArtSeriennummer"] = 1, ["ArtLagerBewegung"] = 1 });
        Row(rx, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000513", ["FirmaID"] = "001", ["ArtID"] = "00100000000503", ["ArtTxtNummer"] = 1, ["SprID"] = "EN " });
        Row(rx, "ARTIKELLAGERSUMMEN", new() { ["ArtLagerID"] = "00100000000941", ["FirmaID"] = "001", ["ArtID"] = "00100000000503", ["DepotID"] = "00100000000961", ["ArtLagerEingangMenge"] = 3 });
        Row(rx, "SERIENNUMMERN", new() { ["Snid"] = "00100000000902", ["FirmaID"] = "001", ["ArtID"] = "00100000000503", ["SNSeriennummer"] = "P-1" });
        Row(rx, "SERIENNUMMERNSUMMEN", new() { ["SNSumID"] = "00100000000951", ["FirmaID"] = "001", ["Snid"] = "00100000000902", ["DepotID"] = "00100000000961", ["SNSumEingangMenge"] = 1 });
        // an article without serial numbers: no serial-number quantity, its stock is the article's
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000504", ["FirmaID"] = "001", ["ArtKode"] = "FILTER", ["ArtLagerBewegung"] = 1, ["ArtSeriennummer"] = 0, ["ArtSNProduktionsNr"] = 0 });
        Row(rx, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000514", ["FirmaID"] = "001", ["ArtID"] = "00100000000504", ["ArtTxtNummer"] = 1, ["SprID"] = "EN " });
        Row(rx, "ARTIKELLAGERSUMMEN", new() { ["ArtLagerID"] = "00100000000942", ["FirmaID"] = "001", ["ArtID"] = "00100000000504", ["DepotID"] = "00100000000961", ["ArtLagerEingangMenge"] = 5 });

        // Asking with a parent serial number returns the installed parts of that serial number.
        var parts = await Get(rx, "api/article/sparepart?direction=11&serialnumberIdParent=00100000000901");
        // Direction 1 with no filter at all must be refused.
        var unfiltered = await rx.Client.GetAsync("api/article/sparepart?direction=1");
        // The in-stock list is keyed by article code so each article's row can be checked by name.
        var inStock = (await Get(rx, "api/article/sparepart?direction=1&inStock=true")).EnumerateArray().ToDictionary(q => q.GetProperty("articleCode").GetString()!);

        var part = Assert.Single(parts.EnumerateArray());
        Assert.Equal(("VALVE", 3.0), (part.GetProperty("articleCode").GetString(), part.GetProperty("stockQuantity").GetDouble()));
        Assert.False(unfiltered.IsSuccessStatusCode);
        // PUMP is listed with its serial number and the depot that holds it.
        Assert.Equal(("P-1", "00100000000961"), (inStock["PUMP"].GetProperty("serialnumber").GetString(), inStock["PUMP"].GetProperty("depositId").GetString()));
        // FILTER's stock is its article stock of 5 from ARTIKELLAGERSUMMEN.
        Assert.Equal(5.0, inStock["FILTER"].GetProperty("stockQuantity").GetDouble());
    }

    [Fact]
    public async Task Serialnumber_contracts_only_active_and_the_tickets_it_was_in()
    {
        using var rx = new RxApi();
        Row(rx, "SPRACHEN", new() { ["SprID"] = "EN ", ["FirmaID"] = "001" });
        // Contract 1 is open; contract 2 has SMVertrErledigt 1, so onlyActive leaves it out.
        Row(rx, "SMVERTRAEGE", new() { ["SMVertrID"] = "00100000000961", ["FirmaID"] = "001", ["Snid"] = "00100000000901", ["SMVertrNummer"] = 1,
            ["SMVertrGueltigVon"] = "2020-01-01 00:00:00", ["SMVertrGueltigBis"] = "2099-12-31 00:00:00", ["SMVertrErledigt"] = 0 });
        Row(rx, "SMVERTRAEGE", new() { ["SMVertrID"] = "00100000000962", ["FirmaID"] = "001", ["Snid"] = "00100000000901", ["SMVertrNummer"] = 2,
            ["SMVertrGueltigVon"] = "2010-01-01 00:00:00", ["SMVertrGueltigBis"] = "2099-12-31 00:00:00", ["SMVertrErledigt"] = 1 });
        Row(rx, "REGISTER", new() { ["RegID"] = "00100000000911", ["FirmaID"] = "001", ["RegKode"] = "TCK" });
        Row(rx, "SMZUSTAENDE", new() { ["SMZustandID"] = "00100000000921", ["FirmaID"] = "001", ["SMZustandKode"] = "NEW", ["SMZustandBezeichnung3"] = "New" });
        Row(rx, "TICKETS", new() { ["TckID"] = "00100000000971", ["FirmaID"] = "001", ["TckRegID"] = "00100000000911", ["TckKJahr"] = "2025", ["TckNummer"] = 4, ["SMZustandID"] = "00100000000921", ["TckBeschreibung"] = "Leaks" });
        // The ticket is tied to the serial number only through this TICKETSARTIKEL row.
        Row(rx, "TICKETSARTIKEL", new() { ["TckArtID"] = "00100000000981", ["FirmaID"] = "001", ["TckID"] = "00100000000971", ["Snid"] = "00100000000901" });

        var all = await Get(rx, "api/serialnumber/contracts?serialnumberId=00100000000901");
        var active = await Get(rx, "api/serialnumber/contracts?serialnumberId=00100000000901&onlyActive=true");
        var tickets = await Get(rx, "api/serialnumber/tickets?serialnumberId=00100000000901");

        Assert.Equal(2, all.GetArrayLength());
        // The contract's code is its number, read back as the string "1".
        Assert.Equal("1", Assert.Single(active.EnumerateArray()).GetProperty("code").GetString());
        var ticket = Assert.Single(tickets.EnumerateArray());
        // The ticket's code joins register code, year and number: TCK, 2025 and 4 give TCK-2025-4.
        Assert.Equal(("00100000000971", "TCK-2025-4", "Leaks"), (ticket.GetProperty("id").GetString(), ticket.GetProperty("code").GetString(), ticket.GetProperty("description").GetString()));
    }

    [Fact]
    public async Task Countries_by_code_and_protocol_post_writes_a_ws_entry()
    {
        using var rx = new RxApi();
        Row(rx, "LANDESBEZEICHNUNGEN", new() { ["LandID"] = "00100000000961", ["FirmaID"] = "001", ["LandKode"] = "IT", ["LandBezeichnung3"] = "Italy" });
        Row(rx, "LANDESBEZEICHNUNGEN", new() { ["LandID"] = "00100000000962", ["FirmaID"] = "001", ["LandKode"] = "AT", ["LandBezeichnung3"] = "Austria" });

        var all = await Get(rx, "api/common/countries");
        // The code is given in lower case and still finds IT.
        var italy = await Get(rx, "api/common/countries?code=it");
        var logged = await Ok(await rx.Client.PostAsJsonAsync("api/common/protocol", new { command = "sync", text = "device TAB-1 synchronised" }));

        // The countries come back sorted by code, AT before IT.
        Assert.Equal(["AT", "IT"], all.EnumerateArray().Select(q => q.GetProperty("code").GetString()));
        Assert.Equal("Italy", Assert.Single(italy.EnumerateArray()).GetProperty("description").GetString());
        Assert.Equal("true", logged);
        var row = Single(rx, "SELECT Benid, Protbefehl, Protziel, Prottyp, Prottext FROM Protokoll");
        // The first four columns are compared as a slice: the logged-in user's id, the command
        // "sync" written as WS_SYNC, target CUSTOM and type 9.
        Assert.Equal(new object?[] { "00100000000001", "WS_SYNC", "CUSTOM", 9L }, row[..4]);
        // The text is only checked at its end, since the stored text may carry something in front
        // of the sent one.
        Assert.EndsWith("device TAB-1 synchronised", (string)row[4]!);
    }

    [Fact]
    public async Task Ticket_classifications_definitions_are_listed_and_posted_and_put_on_tickets()
    {
        using var rx = new RxApi();
        // The setting is written into the running program's configuration before the route that
        // reads it is called.
        rx.Program.Services.GetRequiredService<IConfiguration>()["RxPlusService:ClassificationDefinitionIds_Ticket"] = "00100000000941";
        // a ticket classification definition (type 15) with two values
        Row(rx, "KLASSIFIZIERUNGSDEF", new() { ["KlaDefID"] = "00100000000941", ["FirmaID"] = "001", ["KlaDefKode"] = "CAUSE", ["KlaDefTyp"] = 15, ["KlaDefBezeichnung3"] = "Cause" });
        Row(rx, "KLASSIFIZIERUNGEN", new() { ["KlaID"] = "00100000000951", ["FirmaID"] = "001", ["KlaDefID"] = "00100000000941", ["KlaKode1"] = "WEAR" });
        Row(rx, "KLASSIFIZIERUNGEN", new() { ["KlaID"] = "00100000000952", ["FirmaID"] = "001", ["KlaDefID"] = "00100000000941", ["KlaKode1"] = "MISUSE" });
        Row(rx, "SPRACHEN", new() { ["SprID"] = "EN ", ["FirmaID"] = "001" });
        const string ticket = "00100000000971", other = "00100000000972";

        var definitions = await Get(rx, "api/common/classificationDefinition?type=15");
        // This route lists the definitions named in the setting just set, so it answers the one
        // id.
        var ticketDefinitions = await Get(rx, "api/common/classificationDefinitionTicket");
        Assert.Equal("true", await Ok(await rx.Client.PostAsJsonAsync("api/common/classificationsOfTickets", new { fkId = ticket, type = 15, classifications = new[] { new { classificationDefinitionId = "00100000000941", value = "wear" } } })));
        Assert.Equal("true", await Ok(await rx.Client.PostAsJsonAsync("api/common/classifications", new { fkId = other, type = 15, classifications = new[] { new { classificationId = "00100000000951" } } })));
        // The post wrote one row per ticket; its id is read here so the put can update that row.
        var id = (string)Single(rx, "SELECT TckKlaID FROM TICKETSKLASSIFIZIERUNGEN WHERE TckID = $1", ticket)[0]!;
        var otherId = (string)Single(rx, "SELECT TckKlaID FROM TICKETSKLASSIFIZIERUNGEN WHERE TckID = $1", other)[0]!;
        // The put changes the same row's classification to MISUSE, keeping its TckKlaID.
        Assert.Equal("true", await Ok(await rx.Client.PutAsJsonAsync("api/common/classificationsOfTickets", new { fkId = ticket, type = 15, classifications = new[] { new { id, classificationId = "00100000000952" } } })));
        // A null classification on put removes the row for the other ticket.
        Assert.Equal("true", await Ok(await rx.Client.PutAsJsonAsync("api/common/classifications", new { fkId = other, type = 15, classifications = new[] { new { id = otherId, classificationId = (string?)null } } })));

        // The code is trimmed before comparing, in case it is stored with padding.
        Assert.Equal(("CAUSE", "Cause"), (Assert.Single(definitions.EnumerateArray()).GetProperty("code").GetString()?.Trim(), definitions[0].GetProperty("description").GetString()));
        Assert.Equal("00100000000941", Assert.Single(ticketDefinitions.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(new object?[] { id, "00100000000952" }, Single(rx, "SELECT TckKlaID, KlaID FROM TICKETSKLASSIFIZIERUNGEN WHERE TckID = $1", ticket));
        Assert.Empty(Query(rx, "SELECT 1 FROM TICKETSKLASSIFIZIERUNGEN WHERE TckID = $1", other));
    }

    [Fact]
    public async Task Grafic_is_sent_as_jpeg_and_an_unknown_one_is_no_content()
    {
        using var rx = new RxApi();
        // The image bytes are stored as a BLOB through a byte[] parameter.
        Row(rx, "GRAFIKEN", new() { ["GrafikID"] = "00100000000941", ["FirmaID"] = "001", ["GrafikKode"] = "LOGO", ["GrafikDaten"] = new byte[] { 0xFF, 0xD8, 0xFF } });

        var grafic = await rx.Client.GetAsync("api/common/grafic?graficId=00100000000941");
        var unknown = await rx.Client.GetAsync("api/common/grafic?graficId=00100000000942");

        Assert.Equal("image/jpeg", grafic.Content.Headers.ContentType?.MediaType);
        // The route sends the stored bytes back unchanged under the image/jpeg type.
        Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF }, await grafic.Content.ReadAsByteArrayAsync());
        // An id with no row answers 204 No Content rather than an error.
        Assert.Equal(System.Net.HttpStatusCode.NoContent, unknown.StatusCode);
    }

    [Fact]
    public async Task Infobox_folders_of_customers_are_those_visible_for_customers()
    {
        using var rx = new RxApi();
        Row(rx, "TEXTDEFORDNER", new() { ["TXDefOrdID"] = "00100000000941", ["TXDefOrdNummer"] = 1, ["TXDefOrdBezeichnung3"] = "General", ["TXDefOrdReihenfolge"] = 1 });
        // Only this folder and the first one, which has no visibility list, are expected for
        // customers; the one limited to LIEFID is not.
        Row(rx, "TEXTDEFORDNER", new() { ["TXDefOrdID"] = "00100000000942", ["TXDefOrdNummer"] = 2, ["TXDefOrdBezeichnung3"] = "Contracts", ["TXDefOrdReihenfolge"] = 2, ["TXDefPropertySichtbarkeiten"] = ";KUNID;" });
        Row(rx, "TEXTDEFORDNER", new() { ["TXDefOrdID"] = "00100000000943", ["TXDefOrdNummer"] = 3, ["TXDefOrdBezeichnung3"] = "Supplier", ["TXDefOrdReihenfolge"] = 3, ["TXDefPropertySichtbarkeiten"] = ";LIEFID;" });

        var folders = await Get(rx, "api/common/infoboxfolder?infoboxTyp=3");

        // The folders come back in their TXDefOrdReihenfolge order.
        Assert.Equal(["General", "Contracts"], folders.EnumerateArray().Select(q => q.GetProperty("description").GetString()));
    }

    [Fact]
    public async Task Phone_fax_and_email_types_are_described_in_the_users_language()
    {
        using var rx = new RxApi();

        // None of these types is seeded here; the routes answer them without rows of their own.
        var phone = await Get(rx, "api/common/phonetypes");
        var fax = await Get(rx, "api/common/faxtypes");
        var email = await Get(rx, "api/common/emailtypes");

        // 13 phone types, the first described as "On business".
        Assert.Equal(13, phone.GetArrayLength());
        Assert.Equal("On business", phone[0].GetProperty("description").GetString());
        Assert.Equal("Fax 3", fax[2].GetProperty("description").GetString());
        Assert.True(email.GetArrayLength() > 0);
    }

    [Fact]
    public async Task Languages_are_the_companys_dialog_languages_in_their_order()
    {
        using var rx = new RxApi();
        Row(rx, "SPRACHEN", new() { ["SprID"] = "IT ", ["FirmaID"] = "001", ["SprBezeichnung"] = "Italiano", ["SprReihenfolge"] = 2, ["SprDialogSprache"] = 1 });
        Row(rx, "SPRACHEN", new() { ["SprID"] = "DE ", ["FirmaID"] = "001", ["SprBezeichnung"] = "Deutsch", ["SprReihenfolge"] = 1, ["SprDialogSprache"] = 1 });
        // Francais is not a dialog language and must not be listed.
        Row(rx, "SPRACHEN", new() { ["SprID"] = "FR ", ["FirmaID"] = "001", ["SprBezeichnung"] = "Francais", ["SprReihenfolge"] = 3, ["SprDialogSprache"] = 0 });

        var languages = await Get(rx, "api/common/languages");

        // The ids come back trimmed ("DE " as DE) and in SprReihenfolge order, DE before IT.
        Assert.Equal(["DE", "IT"], languages.EnumerateArray().Select(q => q.GetProperty("id").GetString()));
    }

    [Fact]
    public async Task Invoice_types_mark_the_one_the_settings_name_as_default()
    {
        using var rx = new RxApi();
        Row(rx, "SMFAKTURIERARTEN", new() { ["SMFakArtID"] = "00100000000931", ["FirmaID"] = "001", ["SMFakArtKode"] = "INV", ["SMFakArtBezeichnung3"] = "Invoice" });
        Row(rx, "SMFAKTURIERARTEN", new() { ["SMFakArtID"] = "00100000000932", ["FirmaID"] = "001", ["SMFakArtKode"] = "FREE", ["SMFakArtBezeichnung3"] = "Free" });
        // The setting in section SM, label SMFAKARTID names INV's id as the default.
        Row(rx, "EINSTELLUNGEN", new() { ["FirmaID"] = "001", ["EinstSection"] = "SM", ["EinstLabel"] = "SMFAKARTID", ["EinstWert"] = "00100000000931" });

        var types = await Get(rx, "api/common/invoicetypes");

        // The types are listed by code, FREE before INV, and only INV is marked as default.
        Assert.Equal(["FREE", "INV"], types.EnumerateArray().Select(q => q.GetProperty("code").GetString()));
        Assert.Equal([false, true], types.EnumerateArray().Select(q => q.GetProperty("isDefault").GetBoolean()));
    }

    [Fact]
    public async Task Tips_of_a_customer_are_found_by_its_id_and_a_type_is_required()
    {
        using var rx = new RxApi();
        Row(rx, "HINWEISE", new() { ["HinwID"] = "00100000000941", ["FirmaID"] = "001", ["KunID"] = "00100000000991", ["HinwText"] = "Ring twice" });
        // This tip belongs to another customer and must not be listed.
        Row(rx, "HINWEISE", new() { ["HinwID"] = "00100000000942", ["FirmaID"] = "001", ["KunID"] = "00100000000992", ["HinwText"] = "Dog" });

        var tips = await Get(rx, "api/common/tips?type=1&masterId=00100000000991");
        // Without a type the request must be refused.
        var untyped = await rx.Client.GetAsync("api/common/tips?masterId=00100000000991");

        Assert.Equal("Ring twice", Assert.Single(tips.EnumerateArray()).GetProperty("text").GetString());
        Assert.False(untyped.IsSuccessStatusCode);
    }

    [Fact]
    public async Task Serialnumber_patch_then_get_by_customer_with_its_counters_and_parts()
    {
        using var rx = new RxApi();
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000501", ["FirmaID"] = "001", ["ArtKode"] = "METER", ["ArtSuchText"] = "Meter", ["ArtSeriennummer"] = 1 });
        Row(rx, "ARTIKELTEXTE", new() { ["ArtTxtID"] = "00100000000511", ["FirmaID"] = "001", ["ArtID"] = "00100000000501", ["ArtTxtNummer"] = 1, ["SprID"] = "EN " });
        Row(rx, "SPRACHEN", new() { ["SprID"] = "EN ", ["FirmaID"] = "001" });
        Row(rx, "ARTIKEL", new() { ["ArtID"] = "00100000000502", ["FirmaID"] = "001", ["ArtKode"] = "VALVE", ["ArtSuchText"] = "Valve" });
        Row(rx, "SERIENNUMMERN", new() { ["Snid"] = "00100000000901", ["FirmaID"] = "001", ["ArtID"] = "00100000000501", ["SNSeriennummer"] = "SN-7" });
        Row(rx, "SERIENNUMMERN", new() { ["Snid"] = "00100000000902", ["FirmaID"] = "001", ["ArtID"] = "00100000000501", ["SNSeriennummer"] = "SN-8" });
        Row(rx, "ZAEHLERTYPEN", new() { ["ZaehlTypID"] = "00100000000911", ["FirmaID"] = "001", ["ZaehlTypKode"] = "KWH" });
        Row(rx, "SERIENNUMMERNZAEHLER", new() { ["SNZaehlID"] = "00100000000921", ["FirmaID"] = "001", ["Snid"] = "00100000000901", ["ZaehlTypID"] = "00100000000911" });
        Row(rx, "SERIENNUMMERNDETAIL", new() { ["SNDetID"] = "00100000000931", ["FirmaID"] = "001", ["Snid"] = "00100000000901", ["ArtID"] = "00100000000502", ["SNDetMenge"] = 2, ["SNDetEinbauDatum"] = "2025-03-05 00:00:00" });

        // The patch ties SN-7 to the customer and sets a location; it answers the serial number's
        // id.
        var patched = await Ok(await rx.Client.PatchAsJsonAsync("api/serialnumber", new { id = "00100000000901", customerId = "00100000000991", location = "cellar" }));
        var serialnumber = Assert.Single((await Get(rx, "api/serialnumber?customerId=00100000000991")).EnumerateArray());
        // With two serial numbers, skipping one and taking one leaves SN-8.
        var paged = await Get(rx, "api/serialnumber?skip=1&take=1");
        // The number is sent in lower case and still finds SN-7.
        var byNumber = Assert.Single((await Get(rx, "api/serialnumber?number=sn-7")).EnumerateArray());
        var counter = Assert.Single((await Get(rx, "api/serialnumber/counter?serialnumberId=00100000000901")).EnumerateArray());
        var detail = Assert.Single((await Get(rx, "api/serialnumber/details?serialnumberId=00100000000901")).EnumerateArray());

        Assert.Equal("00100000000901", patched);
        Assert.Equal(("SN-7", "cellar"), (serialnumber.GetProperty("number").GetString(), serialnumber.GetProperty("location").GetString()));
        Assert.Equal("SN-8", Assert.Single(paged.EnumerateArray()).GetProperty("number").GetString());
        Assert.Equal("00100000000901", byNumber.GetProperty("id").GetString());
        // The counter row carries its type's code and the code of the serial number's article.
        Assert.Equal(("KWH", "METER"), (counter.GetProperty("counterType").GetString(), counter.GetProperty("articleCode").GetString()));
        Assert.Equal(("VALVE", 2.0), (detail.GetProperty("article").GetString(), detail.GetProperty("quantity").GetDouble()));
    }

    /// <summary>
    /// Adds a row as sqlite3 would, the table's other NOT NULL columns 0.
    /// </summary>
    private static void Row(RxApi rx, string table, Dictionary<string, object> values)
    {
        foreach (var column in Query(rx, "SELECT name FROM pragma_table_info($1) WHERE \"notnull\" = 1 AND dflt_value IS NULL AND pk = 0", table))
        {
            // TryAdd keeps any value the test gave and fills a missing required column with 0.
            values.TryAdd((string)column[0]!, 0);
        }
        // Column names go into the SQL text while the values bind to $1…$n in the same order as
        // the dictionary's keys.
        Query(rx, $"INSERT INTO {table} ({string.Join(", ", values.Keys)}) VALUES ({string.Join(", ", values.Keys.Select((_, i) => "$" + (i + 1)))})", [.. values.Values]);
    }

    /// <summary>
    /// The body of a successful answer (a JSON string's quotes removed).
    /// </summary>
    private static async Task<string> Ok(HttpResponseMessage response, bool trim = true)
    {
        // The body is read before the check so it can appear in the failure message.
        var body = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, $"{response.StatusCode}: {body}");
        // A JSON string answer such as "true" arrives with quotes, which trim removes; JSON
        // objects need trim off to parse.
        return trim ? body.Trim('"') : body;
    }

    /// <summary>
    /// The JSON of a successful GET.
    /// </summary>
    private static async Task<JsonElement> Get(RxApi rx, string url) => JsonDocument.Parse(await Ok(await rx.Client.GetAsync(url), trim: false)).RootElement;

    /// <summary>
    /// Fails the test unless the query returns exactly one row.
    /// </summary>
    private static object?[] Single(RxApi rx, string sql, params object?[] values) => Assert.Single(Query(rx, sql, values));

    private static List<object?[]> Query(RxApi rx, string sql, params object?[] values)
    {
        // Each call opens its own connection on the program's RADIX.db with foreign keys off, so
        // rows may point at ids that have no row.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(rx.Program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (var i = 0; i < values.Length; i++)
        {
            // Parameters are named $1, $2… in the order given; a null value binds as DBNull.
            command.Parameters.AddWithValue("$" + (i + 1), values[i] ?? DBNull.Value);
        }
        using var reader = command.ExecuteReader();
        var rows = new List<object?[]>();
        while (reader.Read())
        {
            // Each row becomes an array of column values, SQL NULL as null and integers as long.
            rows.Add(Enumerable.Range(0, reader.FieldCount).Select(i => reader.IsDBNull(i) ? null : reader.GetValue(i)).ToArray());
        }
        return rows;
    }
}
