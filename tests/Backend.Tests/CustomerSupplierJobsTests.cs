/*
 * Drives the Core API over HTTP to check that customer, supplier, shipping address, correspondence
 * address and contact rows made by the POST routes are found by the query, list, count and id
 * routes, changed by PATCH and removed by DELETE. Each test builds its own CoreApi and disposes it
 * at its end, so every count starts from an empty database and no test sees another's rows. The
 * Post, Get and Delete helpers each send one request. They fail the test with the route and the
 * response text when the status is not a success, and return the parsed body. Insert writes setup
 * rows straight into the program's SQLite file, such as rows of company 002 or a user property.
 */
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace Backend.Tests;

/// <summary>
/// Jobs of the customer, supplier, shipping address, correspondence address and contact routes of
/// the Core API, on a new stand-in database: rows written by the create routes are found by the
/// query routes (list, count, id), changed by patch and gone after delete.
/// </summary>
public class CustomerSupplierJobsTests
{
    [Fact]
    public async Task Customers_query_list_and_count_find_the_customers_by_search_text()
    {
        using var core = new CoreApi();
        var berger = await Post(core, "api/v1/Customers", new { description = "Berger KG" });
        await Post(core, "api/v1/Customers", new { description = "Huber OHG" });

        // Only Berger matches searchText=Berger, so Assert.Single below fails if the query returns
        // none or both customers.
        var found = await Get<JsonElement>(core, "api/v1/Customers?searchText=Berger");
        var list = await Get<JsonElement>(core, "api/v1/Customers/list");
        // The count route takes the same search text; with Huber it counts one of the two
        // customers.
        var count = await Get<long>(core, "api/v1/Customers/count?searchText=Huber");

        Assert.Equal(berger, Assert.Single(found.EnumerateArray()).GetProperty("id").GetString());
        // The list route gets no search text here and returns both customers.
        Assert.Equal(2, list.GetArrayLength());
        Assert.Equal(1, count);
    }

    [Fact]
    public async Task Customers_patch_changes_the_customer_and_delete_removes_it()
    {
        using var core = new CoreApi();
        var id = await Post(core, "api/v1/Customers", new { description = "Berger KG" });

        // The patch body names the row by id and gives only the field to change.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Customers", new { id, description = "Berger AG" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var customer = await Get<JsonElement>(core, $"api/v1/Customers/id/{id}");
        // Delete returns the JSON boolean of the response; afterwards the count on this fresh
        // database must be back to 0.
        var deleted = await Delete(core, "api/v1/Customers", new { id });

        Assert.Equal("Berger AG", customer.GetProperty("description").GetString());
        Assert.True(deleted);
        Assert.Equal(0, await Get<long>(core, "api/v1/Customers/count"));
    }

    [Fact]
    public async Task Customers_give_the_contacts_and_shipping_addresses_of_a_customer()
    {
        using var core = new CoreApi();
        var id = await Post(core, "api/v1/Customers", new { description = "Berger KG" });
        var customer = await Get<JsonElement>(core, $"api/v1/Customers/id/{id}");
        // The contact is posted on the customer's address, read from addressId of the id route,
        // not on the customer id; the customer's contacts route must still find it.
        var contactId = await Post(core, "api/v1/Contacts", new { addressId = customer.GetProperty("addressId").GetString(), description = "Anna Berger" });
        var shippingId = await Post(core, "api/v1/CustomerShippingAddresses", new { customerId = id, description = "Lager Nord" });

        var contacts = await Get<JsonElement>(core, $"api/v1/Customers/id/{id}/contacts");
        var shipping = await Get<JsonElement>(core, $"api/v1/Customers/id/{id}/shippingAddresses");

        Assert.Equal(contactId, Assert.Single(contacts.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(shippingId, Assert.Single(shipping.EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task Customers_patch_refuses_an_unknown_customer()
    {
        using var core = new CoreApi();

        // No customer has this id on the fresh database, so the patch must fail and its body must
        // name the missing customer.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Customers", new { id = "00100000009999", description = "X" });

        Assert.False(patch.IsSuccessStatusCode);
        Assert.Contains("Customer not found", await patch.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task CustomerShippingAddresses_query_list_count_id_patch_and_delete()
    {
        using var core = new CoreApi();
        var customer = await Post(core, "api/v1/Customers", new { description = "Berger KG" });
        var id = await Post(core, "api/v1/CustomerShippingAddresses", new { customerId = customer, description = "Lager Nord", town = "Bozen", note = "Rampe 3" });

        // The customerId parameter limits the query, list and count to the shipping addresses of
        // this customer.
        var all = await Get<JsonElement>(core, $"api/v1/CustomerShippingAddresses?customerId={customer}");
        var list = await Get<JsonElement>(core, $"api/v1/CustomerShippingAddresses/list?customerId={customer}");
        var count = await Get<long>(core, $"api/v1/CustomerShippingAddresses/count?customerId={customer}");
        // Paging parameters do not reduce the count: with skip=1 and take=1 over one row the
        // expected answer is still 1, not 0.
        var pagedCount = await Get<long>(core, $"api/v1/CustomerShippingAddresses/count?customerId={customer}&skip=1&take=1");
        var patch = await core.Client.PatchAsJsonAsync("api/v1/CustomerShippingAddresses", new { id, description = "Lager Süd", note = "Rampe 4" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var patched = await Get<JsonElement>(core, $"api/v1/CustomerShippingAddresses/id/{id}");
        var deleted = await Delete(core, "api/v1/CustomerShippingAddresses", new { id });

        Assert.Equal(id, Assert.Single(all.EnumerateArray()).GetProperty("id").GetString());
        // The query route also returns the note given at creation.
        Assert.Equal("Rampe 3", all[0].GetProperty("note").GetString());
        Assert.Equal(id, Assert.Single(list.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(1, count);
        Assert.Equal(1, pagedCount);
        Assert.Equal("Lager Süd", patched.GetProperty("description").GetString());
        Assert.Equal("Rampe 4", patched.GetProperty("note").GetString());
        Assert.True(deleted);
        // The customer still exists after the delete, but its shipping address count is 0.
        Assert.Equal(0, await Get<long>(core, $"api/v1/CustomerShippingAddresses/count?customerId={customer}"));

        // a shipping address of another company is neither changed nor deleted
        Insert(core.Program, "ADRESSEN", ("AdrID", "00200000000311"), ("FirmaID", "002"));
        // Both this shipping row and its address belong to company 002, while the token carries
        // company 001; Insert fills their other required columns with 0.
        Insert(core.Program, "KUNDENZUSATZADRESSEN", ("KzusAdrID", "00200000000312"), ("FirmaID", "002"), ("AdrID", "00200000000311"), ("KzusAdrTyp", 2));
        Assert.False((await core.Client.PatchAsJsonAsync("api/v1/CustomerShippingAddresses", new { id = "00200000000312", note = "Rampe 5" })).IsSuccessStatusCode);
        // The delete is sent by hand, not through Delete, because that helper fails the test on a
        // refused request, and here a refusal is expected.
        Assert.False((await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, "api/v1/CustomerShippingAddresses") { Content = JsonContent.Create(new { id = "00200000000312" }) })).IsSuccessStatusCode);
    }

    [Fact]
    public async Task SupplierShippingAddresses_query_list_count_id_patch_and_delete()
    {
        using var core = new CoreApi();
        var supplier = await Post(core, "api/v1/Suppliers", new { description = "Moser GmbH" });
        var id = await Post(core, "api/v1/SupplierShippingAddresses", new { supplierId = supplier, description = "Werk 2", town = "Meran" });

        var all = await Get<JsonElement>(core, $"api/v1/SupplierShippingAddresses?supplierId={supplier}");
        var list = await Get<JsonElement>(core, $"api/v1/SupplierShippingAddresses/list?supplierId={supplier}");
        var count = await Get<long>(core, $"api/v1/SupplierShippingAddresses/count?supplierId={supplier}");
        // As for customers, skip=1&take=1 still counts the one shipping address.
        var pagedCount = await Get<long>(core, $"api/v1/SupplierShippingAddresses/count?supplierId={supplier}&skip=1&take=1");
        var patch = await core.Client.PatchAsJsonAsync("api/v1/SupplierShippingAddresses", new { id, description = "Werk 3" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var patched = await Get<JsonElement>(core, $"api/v1/SupplierShippingAddresses/id/{id}");
        var deleted = await Delete(core, "api/v1/SupplierShippingAddresses", new { id });

        Assert.Equal(id, Assert.Single(all.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(id, Assert.Single(list.EnumerateArray()).GetProperty("id").GetString());
        // The list route returns the description in its code field.
        Assert.Equal("Werk 2", list[0].GetProperty("code").GetString());
        Assert.Equal(1, count);
        Assert.Equal(1, pagedCount);
        Assert.Equal("Werk 3", patched.GetProperty("description").GetString());
        Assert.True(deleted);
        Assert.Equal(0, await Get<long>(core, $"api/v1/SupplierShippingAddresses/count?supplierId={supplier}"));

        // a shipping address of another company is not changed
        Insert(core.Program, "ADRESSEN", ("AdrID", "00200000000311"), ("FirmaID", "002"));
        Insert(core.Program, "LIEFERANTENZUSATZADRESSEN", ("LZusAdrID", "00200000000312"), ("FirmaID", "002"), ("AdrID", "00200000000311"), ("LzusAdrTyp", 2));
        // Only the patch is checked here; the other company's row is set up as in the customer
        // test.
        Assert.False((await core.Client.PatchAsJsonAsync("api/v1/SupplierShippingAddresses", new { id = "00200000000312", description = "Werk 4" })).IsSuccessStatusCode);
    }

    [Fact]
    public async Task Suppliers_query_list_count_id_patch_and_delete()
    {
        using var core = new CoreApi();
        var id = await Post(core, "api/v1/Suppliers", new { description = "Moser GmbH" });
        await Post(core, "api/v1/Suppliers", new { description = "Gruber AG" });

        var found = await Get<JsonElement>(core, "api/v1/Suppliers?searchText=Moser");
        var list = await Get<JsonElement>(core, "api/v1/Suppliers/list");
        var count = await Get<long>(core, "api/v1/Suppliers/count");
        // take=1 does not limit the count, so it stays 2.
        var countOfPage = await Get<long>(core, "api/v1/Suppliers/count?take=1");
        // a brace in the extra filter is text of the condition, not a placeholder
        var braced = await Get<long>(core, "api/v1/Suppliers/count?additionalWhere=" + Uri.EscapeDataString("ViewLieferanten.Adrbezeichnung <> '{Moser}'"));
        // Several kinds of field are patched at once; mod770CountryCode is read back below as
        // mod770Country of the id route, while mod770CollaborationType is sent but not checked.
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Suppliers", new { id, description = "Moser KG", note = "Vormittags", deliveryDays = 5, iban = "IT60X0542811101000000123456", mod770CollaborationType = 1, mod770CountryCode = "IT" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var patched = await Get<JsonElement>(core, $"api/v1/Suppliers/id/{id}");
        var deleted = await Delete(core, "api/v1/Suppliers", new { id });

        // Supplier rows of the query route carry their id as supplierId, not id.
        Assert.Equal(id, Assert.Single(found.EnumerateArray()).GetProperty("supplierId").GetString());
        Assert.Equal(2, list.GetArrayLength());
        Assert.Equal(2, count);
        Assert.Equal(2, countOfPage);
        Assert.Equal(2, braced);
        // One tuple comparison checks all five patched fields in a single assert.
        Assert.Equal(("Moser KG", "Vormittags", 5, "IT60X0542811101000000123456", "IT"), (patched.GetProperty("description").GetString(), patched.GetProperty("note").GetString(),
            patched.GetProperty("deliveryDays").GetInt32(), patched.GetProperty("iban").GetString(), patched.GetProperty("mod770Country").GetString()));
        Assert.True(deleted);
        // Of the two suppliers only Gruber remains after Moser is deleted.
        Assert.Equal(1, await Get<long>(core, "api/v1/Suppliers/count"));

        // form 770 data without the optional kinds of input tax, commission and contribution
        await Post(core, "api/v1/Suppliers", new { description = "Huber KG", mod770CollaborationType = 1, mod770Lastname = "Huber" });

        // a requested number is kept as it is; a range whose highest number is its upper bound has no next number
        var numbered = await Post(core, "api/v1/Suppliers", new { description = "Egger OHG", number = 200 });
        // Post returns the new id, and the id route must show number 200 as it was requested.
        Assert.Equal(200, (await Get<JsonElement>(core, $"api/v1/Suppliers/id/{numbered}")).GetProperty("number").GetInt64());
        // Egger already holds 200, so within numberMin 100 and numberMax 200 the next number would
        // be 201, above the bound; the post is sent by hand so that its refusal can be asserted.
        Assert.False((await core.Client.PostAsJsonAsync("api/v1/Suppliers", new { description = "Pichler KG", numberMin = 100, numberMax = 200 })).IsSuccessStatusCode);
    }

    [Fact]
    public async Task Suppliers_query_keeps_the_users_restriction_over_an_or_filter()
    {
        using var core = new CoreApi();
        var moser = await Post(core, "api/v1/Suppliers", new { description = "Moser GmbH" });
        var gruber = await Post(core, "api/v1/Suppliers", new { description = "Gruber AG" });
        // A property definition with code API_LIEFERANTEN; the row below is the property value for
        // the token's company and user, linked to it through BenDefIDKZ.
        Insert(core.Program, "BENUTZERDEFPROPERTIES", ("BenDefID", "00100000000401"), ("BenDefKode", "API_LIEFERANTEN"));
        // The stored value contains a condition that matches only Moser's id.
        Insert(core.Program, "BENUTZERPROPERTIES", ("BenPropID", "00100000000402"), ("FirmaIDKZ", CoreApi.CompanyId), ("BenIDKZ", CoreApi.UserId),
            ("BenDefIDKZ", "00100000000401"), ("BenPropWert", $"CWHERE§~2CViewLieferanten.Liefid = '{moser}'§~1"));

        // The request's own OR filter matches both suppliers, yet only Moser is expected back, so
        // the user's condition must limit the whole OR and not just one of its terms.
        var found = await Get<JsonElement>(core, "api/v1/Suppliers?additionalWhere=" +
            Uri.EscapeDataString($"ViewLieferanten.Liefid = '{gruber}' OR ViewLieferanten.Liefid = '{moser}'"));

        Assert.Equal(moser, Assert.Single(found.EnumerateArray()).GetProperty("supplierId").GetString());
    }

    [Fact]
    public async Task Suppliers_give_the_contacts_and_shipping_addresses_of_a_supplier()
    {
        using var core = new CoreApi();
        var id = await Post(core, "api/v1/Suppliers", new { description = "Moser GmbH" });
        var supplier = await Get<JsonElement>(core, $"api/v1/Suppliers/id/{id}");
        // As for customers, the contact is posted on the supplier's addressId.
        var contactId = await Post(core, "api/v1/Contacts", new { addressId = supplier.GetProperty("addressId").GetString(), description = "Max Moser" });
        var shippingId = await Post(core, "api/v1/SupplierShippingAddresses", new { supplierId = id, description = "Werk 2" });

        var contacts = await Get<JsonElement>(core, $"api/v1/Suppliers/id/{id}/contacts");
        var shipping = await Get<JsonElement>(core, $"api/v1/Suppliers/id/{id}/shippingAddresses");

        Assert.Equal(contactId, Assert.Single(contacts.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(shippingId, Assert.Single(shipping.EnumerateArray()).GetProperty("id").GetString());
    }

    [Fact]
    public async Task CorrespondenceAddresses_post_query_list_count_id_patch_delete_and_contacts()
    {
        using var core = new CoreApi();
        // The count is not used; the request runs before the country row is written straight into
        // the database file.
        await Get<long>(core, "api/v1/CorrespondenceAddresses/count");
        // Country row IT for company 001, the token's company, for the posts below that give
        // country IT.
        Insert(core.Program, "LANDESBEZEICHNUNGEN", ("LandID", "00100000000301"), ("FirmaID", "001"), ("LandKode", "IT"));
        var id = await Post(core, "api/v1/CorrespondenceAddresses", new { description = "Verband Süd", town = "Brixen", country = "IT", language = "de" });
        // A second address without a town, so that list and count give 2 while the search text
        // picks only Verband Süd.
        await Post(core, "api/v1/CorrespondenceAddresses", new { description = "Kammer Nord", country = "IT", language = "de" });

        var found = await Get<JsonElement>(core, "api/v1/CorrespondenceAddresses?searchText=Verband");
        var list = await Get<JsonElement>(core, "api/v1/CorrespondenceAddresses/list");
        var count = await Get<long>(core, "api/v1/CorrespondenceAddresses/count");
        var address = await Get<JsonElement>(core, $"api/v1/CorrespondenceAddresses/id/{id}");
        // The contact is posted on the addressId of the correspondence address and read back
        // through its contacts route.
        var contactId = await Post(core, "api/v1/Contacts", new { addressId = address.GetProperty("addressId").GetString(), description = "Eva Pichler" });
        var contacts = await Get<JsonElement>(core, $"api/v1/CorrespondenceAddresses/id/{id}/contacts");
        var patch = await core.Client.PatchAsJsonAsync("api/v1/CorrespondenceAddresses", new { id, description = "Verband Ost" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var patched = await Get<JsonElement>(core, $"api/v1/CorrespondenceAddresses/id/{id}");
        var deleted = await Delete(core, "api/v1/CorrespondenceAddresses", new { id });

        Assert.Equal(id, Assert.Single(found.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal(2, list.GetArrayLength());
        Assert.Equal(2, count);
        Assert.Equal("Brixen", address.GetProperty("town").GetString());
        Assert.Equal(contactId, Assert.Single(contacts.EnumerateArray()).GetProperty("id").GetString());
        Assert.Equal("Verband Ost", patched.GetProperty("description").GetString());
        Assert.True(deleted);
        // Kammer Nord remains after the patched address is deleted.
        Assert.Equal(1, await Get<long>(core, "api/v1/CorrespondenceAddresses/count"));
    }

    [Fact]
    public async Task Contacts_list_count_patch_and_delete()
    {
        using var core = new CoreApi();
        var customer = await Post(core, "api/v1/Customers", new { description = "Berger KG" });
        // Both contacts below are posted on this customer's address id, which list and count then
        // filter by.
        var address = (await Get<JsonElement>(core, $"api/v1/Customers/id/{customer}")).GetProperty("addressId").GetString();
        var id = await Post(core, "api/v1/Contacts", new { addressId = address, description = "Anna Berger" });
        await Post(core, "api/v1/Contacts", new { addressId = address, description = "Paul Berger" });

        var list = await Get<JsonElement>(core, $"api/v1/Contacts/list?addressId={address}");
        var count = await Get<long>(core, $"api/v1/Contacts/count?addressId={address}");
        var patch = await core.Client.PatchAsJsonAsync("api/v1/Contacts", new { id, description = "Anna Huber" });
        Assert.True(patch.IsSuccessStatusCode, await patch.Content.ReadAsStringAsync());
        var patched = await Get<JsonElement>(core, $"api/v1/Contacts/id/{id}");
        var deleted = await Delete(core, "api/v1/Contacts", new { id });

        Assert.Equal(2, list.GetArrayLength());
        Assert.Equal(2, count);
        Assert.Equal("Anna Huber", patched.GetProperty("description").GetString());
        Assert.True(deleted);
        // One of the two contacts remains after the delete.
        Assert.Equal(1, await Get<long>(core, $"api/v1/Contacts/count?addressId={address}"));
    }

    /// <summary>
    /// Sends the body as JSON and returns the response read as a JSON string, which the tests use
    /// as the new row's id.
    /// </summary>
    private static async Task<string> Post(CoreApi core, string route, object body)
    {
        var response = await core.Client.PostAsJsonAsync(route, body);
        // The response text goes into the assert message, so a failing test shows the server's
        // error.
        Assert.True(response.IsSuccessStatusCode, route + ": " + await response.Content.ReadAsStringAsync());
        // The content can be read a second time because the client buffered the whole response; a
        // JSON null body yields null despite the null-forgiving operator.
        return (await response.Content.ReadFromJsonAsync<string>())!;
    }

    /// <summary>
    /// Same pattern for GET: T is JsonElement for rows and arrays and long for the count routes.
    /// </summary>
    private static async Task<T> Get<T>(CoreApi core, string route)
    {
        var response = await core.Client.GetAsync(route);
        Assert.True(response.IsSuccessStatusCode, route + ": " + await response.Content.ReadAsStringAsync());
        return (await response.Content.ReadFromJsonAsync<T>())!;
    }

    private static async Task<bool> Delete(CoreApi core, string route, object body)
    {
        // HttpClient has no DELETE helper that sends a body, so the request message is built with
        // JSON content.
        var response = await core.Client.SendAsync(new HttpRequestMessage(HttpMethod.Delete, route) { Content = JsonContent.Create(body) });
        Assert.True(response.IsSuccessStatusCode, route + ": " + await response.Content.ReadAsStringAsync());
        // The delete routes answer a JSON boolean, which the tests assert to be true.
        return await response.Content.ReadFromJsonAsync<bool>();
    }

    /// <summary>
    /// Adds a row with the given values, 0 in the table's other columns that must have a value.
    /// </summary>
    private static void Insert<T>(ProgramsFactory<T> program, string table, params (string Column, object Value)[] values) where T : class
    {
        // Opens RADIX.db in the factory's folder with foreign key checks off, so a row is accepted
        // even when rows it refers to are absent.
        using var connection = new SqliteConnection($"Data Source={Path.Combine(program.Folder, "RADIX.db")};Foreign Keys=False");
        connection.Open();
        using var command = connection.CreateCommand();
        // Lists the columns that are NOT NULL and have no default, the ones an insert must name;
        // notnull is quoted because NOTNULL is an SQLite keyword.
        command.CommandText = $"SELECT name FROM pragma_table_info('{table}') WHERE \"notnull\" = 1 AND dflt_value IS NULL";
        // The given pairs are copied, so required columns can be appended without changing the
        // caller's array.
        var columns = new List<(string Column, object Value)>(values);
        // The reader is closed at the end of this block before the same command is reused for the
        // INSERT.
        using (var reader = command.ExecuteReader())
        {
            while (reader.Read())
            {
                // Columns the caller gave are skipped, compared without case as SQLite compares
                // column names; for ADRESSEN with AdrID and FirmaID given, only its other required
                // columns get 0.
                if (!columns.Any(q => q.Column.Equals(reader.GetString(0), StringComparison.OrdinalIgnoreCase)))
                {
                    columns.Add((reader.GetString(0), 0));
                }
            }
        }
        // Builds, for example, INSERT INTO ADRESSEN ("AdrID", "FirmaID", ...) VALUES ($0, $1,
        // ...), with one numbered parameter per column in list order.
        command.CommandText = $"INSERT INTO {table} ({string.Join(", ", columns.Select(q => $"\"{q.Column}\""))}) VALUES ({string.Join(", ", columns.Select((_, i) => "$" + i))})";
        for (var i = 0; i < columns.Count; i++)
        {
            // Parameter $i gets the value of column i, so names and values stay in step.
            command.Parameters.AddWithValue("$" + i, columns[i].Value);
        }
        command.ExecuteNonQuery();
    }
}
