/*
 * Maps the keyless entity ViewRegisterDb onto the database object VIEWREGISTER and sets a maximum
 * length for each listed column. EF Core runs Configure once during model building when a context
 * applies this configuration. Because there is no key, rows can only be queried, not tracked or
 * saved through SaveChanges. The pattern matches the VIEWPROJEKTE configuration: most columns are
 * id-style values capped at 14, language and company columns at 3, and long texts at 4000.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewRegisterDbConfiguration : IEntityTypeConfiguration<ViewRegisterDb>
{
    /// <summary>
    /// All columns are named by string, so each name must match a member of ViewRegisterDb exactly.
    /// A mismatch is caught when the model is built, not at compile time.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewRegisterDb> builder)
    {
        // HasNoKey marks the entity as keyless. Removing it would make EF look for a key by
        // convention during model building.
        builder.ToTable("VIEWREGISTER").HasNoKey();
        builder.Property("Regid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Regkode").HasMaxLength(10);
        builder.Property("Regbezeichnung1").HasMaxLength(50);
        builder.Property("Regbezeichnung2").HasMaxLength(50);
        builder.Property("Regbezeichnung3").HasMaxLength(50);
        builder.Property("Regkuerzel").HasMaxLength(5);
        // Numbered slots such as Adrid1 to Adrid3, Depotid1 to Depotid3 and Stplid1 to Stplid3 are
        // configured one call per slot. A new slot on the entity needs its own line here, or it
        // keeps no maximum length.
        builder.Property("Adrid1").HasMaxLength(14);
        builder.Property("Adrid2").HasMaxLength(14);
        builder.Property("Adrid3").HasMaxLength(14);
        builder.Property("Reggrpid").HasMaxLength(14);
        builder.Property("Regbemerkung").HasMaxLength(500);
        builder.Property("Regverbundeneregid").HasMaxLength(14);
        builder.Property("Depotid1").HasMaxLength(14);
        builder.Property("Depotid2").HasMaxLength(14);
        builder.Property("Depotid3").HasMaxLength(14);
        builder.Property("Stplid1").HasMaxLength(14);
        builder.Property("Stplid2").HasMaxLength(14);
        builder.Property("Stplid3").HasMaxLength(14);
        builder.Property("Dokzustandid").HasMaxLength(14);
        builder.Property("Dokgruppeid").HasMaxLength(14);
        builder.Property("Werkid").HasMaxLength(14);
        builder.Property("Lagerschabid1").HasMaxLength(14);
        builder.Property("Lagerschabid2").HasMaxLength(14);
        builder.Property("Lglagerschabid").HasMaxLength(14);
        builder.Property("Lagerschabidumbuchungprod").HasMaxLength(14);
        // Text lengths vary by field: Regdrucktitel and the Outlook appointment text allow 200,
        // while the three status lines below allow 500 each.
        builder.Property("Regdrucktitel").HasMaxLength(200);
        builder.Property("Regkorrsprid").HasMaxLength(3);
        builder.Property("Fraid").HasMaxLength(14);
        builder.Property("Versmittelid").HasMaxLength(14);
        builder.Property("Versartid").HasMaxLength(14);
        builder.Property("Liefbedid").HasMaxLength(14);
        builder.Property("Fakschabid").HasMaxLength(14);
        // Regstatuszeile1 to Regstatuszeile3 share the limit of 500, the same as Regbemerkung
        // above.
        builder.Property("Regstatuszeile1").HasMaxLength(500);
        builder.Property("Regstatuszeile2").HasMaxLength(500);
        builder.Property("Regstatuszeile3").HasMaxLength(500);
        builder.Property("Regoutlooktermintext").HasMaxLength(200);
        builder.Property("Liefid").HasMaxLength(14);
        builder.Property("Kunid").HasMaxLength(14);
        builder.Property("Regverbundeneextregid").HasMaxLength(14);
        builder.Property("Regviddruckid").HasMaxLength(14);
        builder.Property("Regmwstgrpid").HasMaxLength(14);
        builder.Property("Regmwstplafgrpid").HasMaxLength(14);
        builder.Property("Regverbundeneintregid").HasMaxLength(14);
        builder.Property("Ekpreisschlid").HasMaxLength(14);
        builder.Property("Preisschlidmontage").HasMaxLength(14);
        builder.Property("Preisschlidpreiszuschlag1").HasMaxLength(14);
        builder.Property("Preisschlidpreiszuschlag2").HasMaxLength(14);
        builder.Property("Preisschlidpreiszuschlag3").HasMaxLength(14);
        builder.Property("Vktransportid").HasMaxLength(14);
        builder.Property("Ektransportid").HasMaxLength(14);
        builder.Property("Regvertrlabel").HasMaxLength(10);
        // Buchschabid has four numbered slots, one more than the triples configured above.
        builder.Property("Buchschabid1").HasMaxLength(14);
        builder.Property("Buchschabid2").HasMaxLength(14);
        builder.Property("Buchschabid3").HasMaxLength(14);
        builder.Property("Buchschabid4").HasMaxLength(14);
        builder.Property("Regbezeichnung").HasMaxLength(50);
        builder.Property("Txtid").HasMaxLength(14);
        // The transfer text and the header and footer filter and where-clause columns all get
        // 4000. These limits are metadata only, so EF will not shorten longer values.
        builder.Property("Reguebernahmetext").HasMaxLength(4000);
        builder.Property("Regkopftextfilterung").HasMaxLength(4000);
        builder.Property("Regkopftextwhereklausel").HasMaxLength(4000);
        builder.Property("Regfusstextfilterung").HasMaxLength(4000);
        builder.Property("Regfusstextwhereklausel").HasMaxLength(4000);
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Spralternativesprid").HasMaxLength(3);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        // Regexternseqid is limited to 3 characters, the same as the language columns.
        builder.Property("Regexternseqid").HasMaxLength(3);
        builder.Property("Aufwandskontoid").HasMaxLength(14);
        builder.Property("Aufwandkoaid").HasMaxLength(14);
        builder.Property("Stgrpid").HasMaxLength(14);
        builder.Property("Regvorigesregid").HasMaxLength(14);
        builder.Property("Mwstidgratisware").HasMaxLength(14);
        builder.Property("Kontoidgratisware").HasMaxLength(14);
        builder.Property("Koaidgratisware").HasMaxLength(14);
        builder.Property("Koeidgratisware").HasMaxLength(14);
        builder.Property("Vtsidgratisware").HasMaxLength(14);
        builder.Property("Zktridgratisware").HasMaxLength(14);
        builder.Property("Kunrechntraegeridgratisware").HasMaxLength(14);
        builder.Property("Zahlungkontoidgratisware").HasMaxLength(14);
        // Regfirmaid is given 14, the length used for the id columns, not the 3 used for Firmaid
        // at the top.
        builder.Property("Regfirmaid").HasMaxLength(14);
        builder.Property("Regarchaktenkuerzel").HasMaxLength(50);
        builder.Property("Artidrundungsdiffprj").HasMaxLength(14);
        builder.Property("Regarchreportid").HasMaxLength(14);
        builder.Property("Regarchexportpfad").HasMaxLength(4000);
        builder.Property("Bereichid").HasMaxLength(14);
        builder.Property("Chkid").HasMaxLength(14);
        builder.Property("Regoutlookaufgabenbetref").HasMaxLength(200);
        builder.Property("Regoutlookaufgabennotiz").HasMaxLength(500);
        builder.Property("Regtransfilter").HasMaxLength(4000);
        builder.Property("Lagerschabidausschuss").HasMaxLength(14);
        builder.Property("Pspvorlid").HasMaxLength(14);
        // Each price-suggestion pair limits the procedure column to 30 and its macro column to
        // 4000, and the purchase-price pair repeats that split.
        builder.Property("Regpreisvorschlagprozedur").HasMaxLength(30);
        builder.Property("Regpreisvorschlagprozedurmakro").HasMaxLength(4000);
        builder.Property("Regekpreisvorschlagprozedur").HasMaxLength(30);
        builder.Property("Regekpreisvorschlagmakro").HasMaxLength(4000);
        builder.Property("Verrechnungsartid").HasMaxLength(14);
        builder.Property("Artidabschlagszahlung").HasMaxLength(14);
        builder.Property("Regoutlookterminbeschreibung").HasMaxLength(4000);
        builder.Property("Regfremdbearbregid").HasMaxLength(14);
        builder.Property("Tckteamid").HasMaxLength(14);
        builder.Property("Tcksmzustandid").HasMaxLength(14);
        builder.Property("Tcksmfakartid").HasMaxLength(14);
        builder.Property("Tckmitarbid").HasMaxLength(14);
        builder.Property("Tckverantwmitarbid").HasMaxLength(14);
        builder.Property("Aktsmzustandid").HasMaxLength(14);
        builder.Property("Aktsmfakartid").HasMaxLength(14);
        builder.Property("Aktmitarbid").HasMaxLength(14);
        builder.Property("Aktartid").HasMaxLength(14);
        builder.Property("Regzusfelddefidpreissuche").HasMaxLength(14);
        // The order and invoice filter texts follow the same 4000 cap as the other filter columns
        // in this view.
        builder.Property("Regaufregfilter").HasMaxLength(4000);
        builder.Property("Regfakschabfilter").HasMaxLength(4000);
        builder.Property("Ekschabid").HasMaxLength(14);
        // The last columns are id-style values capped at 14. Any ViewRegisterDb string property
        // not listed keeps the provider's default mapping with no maximum length set.
        builder.Property("Fakschabideingang").HasMaxLength(14);
        builder.Property("Vktransportideingang").HasMaxLength(14);
    }
}
