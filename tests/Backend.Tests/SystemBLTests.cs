using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Common.Helpers;
using CYNOVIK.System.BL.Radix.Infrastructure;
using JalraRo.Core.Base.Common;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Backend.Tests;

/// <summary>
/// The infobox folder listing (routes infoboxfolder, infoboxfiles, infoboxfile …) rests on
/// InfoboxHelper.GetInfoboxfolders: which folders a user sees for a record type, and with what right.
/// </summary>
public class SystemBLTests
{
    [Fact]
    public async Task InfoboxFolders_follow_visibility_and_lowest_right_of_user_or_group()
    {
        using var connection = new SqliteConnection("Data Source=:memory:;Foreign Keys=False");
        connection.Open(); // foreign keys off, as in the stand-in database
        var options = new DbContextOptionsBuilder<SystemContext>().UseSqlite(connection).Options;
        using var context = new SystemContext(options);
        context.Database.EnsureCreated();

        context.Benutzer.Add(new BenutzerDb { ID = "BEN00000000001", BenGrpID = "BGR00000000001", Kode = "ANNA" });
        context.TextDefOrdner.AddRange(
            // visible for customers, no rights row: all rights
            new TextDefOrdnerDb { ID = "TXO00000000001", Nummer = 1, Reihenfolge = 2, TXDefPropertySichtbarkeiten = ";KUNID;LIEFID;", Bezeichnung1 = "Verträge", Bezeichnung3 = "Contracts" },
            // visible for every type, but the user's group has level 1 for customers: hidden
            new TextDefOrdnerDb { ID = "TXO00000000002", Nummer = 2, Reihenfolge = 1, TXDefPropertySichtbarkeiten = "", Bezeichnung1 = "Intern" },
            // only for articles: not listed for customers
            new TextDefOrdnerDb { ID = "TXO00000000003", Nummer = 3, Reihenfolge = 0, TXDefPropertySichtbarkeiten = ";ARTID;", Bezeichnung1 = "Datenblätter" },
            // user row 3 and group row 2: the lowest level (2, read only) wins
            new TextDefOrdnerDb { ID = "TXO00000000004", Nummer = 4, Reihenfolge = 3, Bezeichnung1 = "Fotos", Bezeichnung3 = "" });
        context.TextDefOrdnerRechte.AddRange(
            new TextDefOrdnerRechteDb { ID = "TOR00000000001", FirmaID = "001", TXDefOrdID = "TXO00000000002", BenGrpID = "BGR00000000001", TXDefKode = "KUNID", Stufe = 1 },
            new TextDefOrdnerRechteDb { ID = "TOR00000000002", FirmaID = "001", TXDefOrdID = "TXO00000000004", BenID = "BEN00000000001", TXDefKode = "KUNID", Stufe = 3 },
            new TextDefOrdnerRechteDb { ID = "TOR00000000003", FirmaID = "001", TXDefOrdID = "TXO00000000004", BenGrpID = "BGR00000000001", TXDefKode = "KUNID", Stufe = 2 },
            // another user's row does not count
            new TextDefOrdnerRechteDb { ID = "TOR00000000004", FirmaID = "001", TXDefOrdID = "TXO00000000001", BenID = "BEN00000000009", TXDefKode = "KUNID", Stufe = 1 });
        await context.SaveChangesAsync();

        var folders = await InfoboxHelper.GetInfoboxfolders(new SystemContextReadOnly(context), "BEN00000000001", null,
            UserLanguage.English, Infoboxtype.Customer, CancellationToken.None);

        Assert.Equal(new[] { 1, 4 }, folders.Select(q => q.Number));
        Assert.Equal(new[] { InfoboxRightType.AllRights, InfoboxRightType.ReadOnly }, folders.Select(q => q.Right));
        // English text where there is one, else the German one
        Assert.Equal(new[] { "Contracts", "Fotos" }, folders.Select(q => q.Description));

        // an unknown user sees no folder at all
        Assert.Empty(await InfoboxHelper.GetInfoboxfolders(new SystemContextReadOnly(context), "BEN00000000999", null,
            UserLanguage.English, Infoboxtype.Customer, CancellationToken.None));
    }
}
