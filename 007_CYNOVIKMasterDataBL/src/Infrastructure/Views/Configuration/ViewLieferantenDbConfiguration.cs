/*
 * Maps the keyless entity ViewLieferantenDb onto the database object VIEWLIEFERANTEN and caps the
 * length of its string-named properties. EF Core calls Configure while it builds the model. Each
 * Property call looks up a member by its exact name, and HasMaxLength sets that column's size.
 * Nothing here changes data: the mapping only shapes how EF describes the columns and the
 * parameters it sends.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// The generic argument ties this configuration to ViewLieferantenDb only, so applying it has no
/// effect on any other entity type.
/// </summary>
public class ViewLieferantenDbConfiguration : IEntityTypeConfiguration<ViewLieferantenDb>
{
    /// <summary>
    /// Each call runs in order against the same builder. A later call for the same property name
    /// would override an earlier length for that property.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewLieferantenDb> builder)
    {
        // HasNoKey makes the type keyless, so EF Core can query it but does not track its rows and
        // cannot insert, update or delete them through SaveChanges.
        builder.ToTable("VIEWLIEFERANTEN")
            .HasNoKey();

        // Properties are referenced by string, so the compiler does not check the names. If no CLR
        // property matches a name exactly, EF Core adds a shadow property with that name instead
        // of failing. There is no HasColumnName call, so column names follow EF Core's
        // conventions.
        builder.Property("Adrid").HasMaxLength(14);
        builder.Property("Adrsuchbegriff").HasMaxLength(30);
        builder.Property("Adrbezeichnung").HasMaxLength(100);
        builder.Property("Adrzusatz").HasMaxLength(100);
        builder.Property("Adrstrasse").HasMaxLength(100);
        builder.Property("Landid").HasMaxLength(14);
        builder.Property("Adrplz").HasMaxLength(10);
        builder.Property("Adrort").HasMaxLength(60);
        builder.Property("Adrprovinz").HasMaxLength(2);
        builder.Property("Adrisonr").HasMaxLength(2);
        builder.Property("Adrmwstnr").HasMaxLength(28);
        builder.Property("Adrsteuernr").HasMaxLength(16);
        // The phone, fax and email fields each get 500, far wider than the 100 used for the name
        // and street fields above. Any value up to 500 characters fits the declared size.
        builder.Property("Adrtelefon").HasMaxLength(500);
        builder.Property("Adrtelefax").HasMaxLength(500);
        builder.Property("Adremail").HasMaxLength(500);
        builder.Property("Adremailpec").HasMaxLength(80);
        builder.Property("Adrurl").HasMaxLength(200);
        builder.Property("Adranredeadresse").HasMaxLength(100);
        builder.Property("Adranredebrief").HasMaxLength(100);
        builder.Property("Adrkorrsprid").HasMaxLength(3);
        builder.Property("Adrexportuernummer").HasMaxLength(50);
        builder.Property("Adrexportuerposition").HasMaxLength(5);
        builder.Property("Firmengrpid").HasMaxLength(14);
        builder.Property("Liefid").HasMaxLength(14);
        builder.Property("Benid").HasMaxLength(14);
        builder.Property("Kontoid").HasMaxLength(14);
        builder.Property("Mwstid").HasMaxLength(14);
        builder.Property("Waehrid").HasMaxLength(14);
        builder.Property("Zartid").HasMaxLength(14);
        builder.Property("Bnkgrpid").HasMaxLength(14);
        builder.Property("Bankid").HasMaxLength(14);
        builder.Property("Fraid").HasMaxLength(14);
        builder.Property("Lzusadrid").HasMaxLength(14);
        builder.Property("Aufwandskontoid").HasMaxLength(14);
        builder.Property("Koeid").HasMaxLength(14);
        builder.Property("Versartid").HasMaxLength(14);
        builder.Property("Versmittelid").HasMaxLength(14);
        builder.Property("Projektlzusadrid").HasMaxLength(14);
        builder.Property("Liefrechntraegerid").HasMaxLength(14);
        builder.Property("Verwaltungadrid").HasMaxLength(14);
        // Firmaid is capped at 3, not the 14 used by most Id columns in this file. Every mapping
        // in this file uses the same 3-character limit for it.
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Liefkuerzel").HasMaxLength(20);
        builder.Property("Liefkunnummer").HasMaxLength(20);
        builder.Property("Liefidstpar").HasMaxLength(14);
        builder.Property("Stgrpid").HasMaxLength(14);
        // The six Liefzahlstop fields (two von/bis/ziel sets) all share a length of 4. A change to
        // one set should be matched in the other to keep them aligned.
        builder.Property("Liefzahlstop1von").HasMaxLength(4);
        builder.Property("Liefzahlstop1bis").HasMaxLength(4);
        builder.Property("Liefzahlstop1ziel").HasMaxLength(4);
        builder.Property("Liefzahlstop2von").HasMaxLength(4);
        builder.Property("Liefzahlstop2bis").HasMaxLength(4);
        builder.Property("Liefzahlstop2ziel").HasMaxLength(4);
        builder.Property("Preisschlid").HasMaxLength(14);
        builder.Property("Liefkontonummer").HasMaxLength(16);
        // Liefkontonummercin and Liefabc are limited to a single character.
        builder.Property("Liefkontonummercin").HasMaxLength(1);
        builder.Property("Liefiban").HasMaxLength(31);
        builder.Property("Liefmandatnummer").HasMaxLength(35);
        builder.Property("Liefkreditlimitbemerkung").HasMaxLength(20);
        builder.Property("Liefbedid").HasMaxLength(14);
        builder.Property("Liefbedid2").HasMaxLength(14);
        builder.Property("Liefverpackart").HasMaxLength(50);
        builder.Property("Liefabc").HasMaxLength(1);
        // A 4000 limit is used for the longest free-text columns here: Liefzahlungsnotiz,
        // Liefbemerkung, Adradresse and both workflow filter fields.
        builder.Property("Liefzahlungsnotiz").HasMaxLength(4000);
        builder.Property("Lief770nachname").HasMaxLength(50);
        builder.Property("Lief770vorname").HasMaxLength(50);
        builder.Property("Lief770geburtsort").HasMaxLength(50);
        builder.Property("Lief770geburtsprovinz").HasMaxLength(2);
        builder.Property("Lief770geburtslandid").HasMaxLength(14);
        builder.Property("Landidgesvertr").HasMaxLength(14);
        builder.Property("Lief770strasse").HasMaxLength(50);
        builder.Property("Lief770plz").HasMaxLength(6);
        builder.Property("Lief770ort").HasMaxLength(40);
        builder.Property("Lief770provinz").HasMaxLength(2);
        builder.Property("Lief770gemeindekode").HasMaxLength(4);
        builder.Property("Lief770staatkode").HasMaxLength(3);
        builder.Property("Lief770staatsteuernr").HasMaxLength(25);
        builder.Property("Lief770kodex").HasMaxLength(4);
        builder.Property("Lief770grund").HasMaxLength(2);
        builder.Property("Lief770kategoriecu").HasMaxLength(2);
        builder.Property("Liefexportuernummer").HasMaxLength(50);
        builder.Property("Liefexportuerposition").HasMaxLength(5);
        builder.Property("Liefbemerkung").HasMaxLength(4000);
        // Createuser and Updateuser use 14, the same size as the Id columns around them.
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Lief770inpskode").HasMaxLength(2);
        builder.Property("Lief770liefarbeitgeberid").HasMaxLength(14);
        builder.Property("Mod770fsinstid").HasMaxLength(14);
        builder.Property("Depotid").HasMaxLength(14);
        builder.Property("Liefintralandzahlung").HasMaxLength(2);
        builder.Property("Adrpostfachplz").HasMaxLength(10);
        builder.Property("Adrpostfachnr").HasMaxLength(20);
        builder.Property("Liefkodealt").HasMaxLength(30);
        builder.Property("Liefnummerexport").HasMaxLength(12);
        builder.Property("Intragrpid").HasMaxLength(14);
        builder.Property("Adrhausnummer").HasMaxLength(20);
        builder.Property("Lief770hausnummer").HasMaxLength(20);
        builder.Property("Adretage").HasMaxLength(100);
        builder.Property("Adrappartment").HasMaxLength(100);
        builder.Property("Adrgebaeude").HasMaxLength(100);
        builder.Property("Adrbezirk").HasMaxLength(100);
        builder.Property("Adrprovinzinternational").HasMaxLength(100);
        builder.Property("Adrstrassenart").HasMaxLength(100);
        builder.Property("Adrstassenrichtung").HasMaxLength(100);
        // Adradresse allows 4000 characters, while each separate address part above it (Adretage
        // through Adrstassenrichtung) is capped at 100.
        builder.Property("Adradresse").HasMaxLength(4000);
        builder.Property("Adrzusatz2").HasMaxLength(100);
        builder.Property("Liefdepotid").HasMaxLength(14);
        builder.Property("Sdbid").HasMaxLength(14);
        builder.Property("Kunidverknuepfung").HasMaxLength(14);
        builder.Property("Liefemailelektrversandbest").HasMaxLength(200);
        builder.Property("Adrpostfachort").HasMaxLength(60);
        builder.Property("Kontaktidstandard").HasMaxLength(14);
        builder.Property("Liefregimefiscale").HasMaxLength(4);
        builder.Property("Liefmitarbidwrkflow").HasMaxLength(14);
        // Both Liefmitarbidworkflowfilter and Liefmitarbidwrkflowfilterwhere allow 4000
        // characters. The names differ in spelling (workflow versus wrkflow), and each string must
        // match its property exactly.
        builder.Property("Liefmitarbidworkflowfilter").HasMaxLength(4000);
        builder.Property("Liefmitarbidwrkflowfilterwhere").HasMaxLength(4000);
        builder.Property("Buspartid").HasMaxLength(14);
        builder.Property("Vertrid").HasMaxLength(14);
        builder.Property("Liefuniemenstiporapporto").HasMaxLength(2);
        // This is the last column configured. Any property of ViewLieferantenDb not listed here
        // keeps EF Core's default, unbounded length.
        builder.Property("Liefuniemenscodicaattivita").HasMaxLength(4);
    }
}
