/*
 * Maps the keyless entity ViewAngebote_DokumenteDb onto the database object VIEWANGEBOTE_DOKUMENTE
 * for EF Core and sets maximum lengths on its string properties. EF Core calls Configure once
 * while it builds the model, for example when a DbContext applies this configuration from
 * OnModelCreating. Nothing here touches data at runtime; the settings only shape the model that
 * later queries use. Properties of the entity that are not named below keep EF Core's conventional
 * mapping.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implements IEntityTypeConfiguration so the mapping stays out of the DbContext. It takes effect
/// only once the context applies this class, either directly or by scanning the assembly for
/// configurations.
/// </summary>
public class ViewAngebote_DokumenteDbConfiguration : IEntityTypeConfiguration<ViewAngebote_DokumenteDb>
{
    /// <summary>
    /// Each Property call is a separate fluent chain on the same builder. Their order does not
    /// matter, and configuring one property twice would just overwrite the earlier facet.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewAngebote_DokumenteDb> builder)
    {
      // HasNoKey marks the type as keyless. EF Core therefore never tracks its instances, and
      // SaveChanges rejects inserts, updates and deletes for it, so the type can only be read.
      // Queries select from the name given to ToTable.
      builder.ToTable("VIEWANGEBOTE_DOKUMENTE")
            .HasNoKey();

        // HasMaxLength only sets a column facet in the model. EF Core does not check string
        // lengths itself before sending values, so any limit is enforced by the database, if at
        // all. Keep each number equal to the real column width.
        builder.Property(e => e.Angid)
            .HasMaxLength(14);

        // A width of 3 appears here and on Dokkorrsprid. Most other identifier columns in this
        // mapping use 14.
        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);

        builder.Property(e => e.Angregid)
            .HasMaxLength(14);

        builder.Property(e => e.Angkjahr)
            .HasMaxLength(8);

        // The *nummerzusatz columns here and further down (Vknummerzusatz, Dokekvknummerzusatz)
        // are all limited to a single character.
        builder.Property(e => e.Angnummerzusatz)
            .HasMaxLength(1);

        builder.Property(e => e.Vkregid)
            .HasMaxLength(14);

        builder.Property(e => e.Vkkjahr)
            .HasMaxLength(8);

        builder.Property(e => e.Vknummerzusatz)
            .HasMaxLength(1);

        // 4000 is the width used for all the free-text columns in this mapping, such as the head
        // and foot texts below, Dokverpackart, Dokbemerkung and Dokappinfotext.
        builder.Property(e => e.Angkey)
            .HasMaxLength(4000);

        builder.Property(e => e.Angkunanfragenummer)
            .HasMaxLength(50);

        builder.Property(e => e.Angkunangebotversion)
            .HasMaxLength(25);

        builder.Property(e => e.Vkrecgruppeid)
            .HasMaxLength(14);

        builder.Property(e => e.Angabsid)
            .HasMaxLength(14);

        builder.Property(e => e.Ersetztangid)
            .HasMaxLength(14);

        builder.Property(e => e.Angdokzustandbemerk)
            .HasMaxLength(80);

        builder.Property(e => e.Angbetreff)
            .HasMaxLength(100);

        // The four head and foot text columns (the two *vorlage columns and Angtextkopf,
        // Angtextfuss) all share the 4000 limit. A longer value is left to the database to reject
        // or handle.
        builder.Property(e => e.Angtextkopfvorlage)
            .HasMaxLength(4000);

        builder.Property(e => e.Angtextfussvorlage)
            .HasMaxLength(4000);

        builder.Property(e => e.Angtextkopf)
            .HasMaxLength(4000);

        builder.Property(e => e.Angtextfuss)
            .HasMaxLength(4000);

        builder.Property(e => e.Anggruppierunglieferung)
            .HasMaxLength(50);

        // From here the properties carry the Dok prefix or are plain identifiers. The 14-character
        // width repeats for almost every *id column, so a new identifier column would normally
        // follow the same pattern.
        builder.Property(e => e.Dokid)
            .HasMaxLength(14);

        builder.Property(e => e.Doknummer)
            .HasMaxLength(25);

        builder.Property(e => e.Dokkjahr)
            .HasMaxLength(8);

        builder.Property(e => e.Kontoid)
            .HasMaxLength(14);

        builder.Property(e => e.Liefid)
            .HasMaxLength(14);

        builder.Property(e => e.Liefrechntraegerid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokekvkregid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokekvkschabid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokekvknummerzusatz)
            .HasMaxLength(1);

        builder.Property(e => e.Lzusadrid)
            .HasMaxLength(14);

        builder.Property(e => e.Projektlzusadrid)
            .HasMaxLength(14);

        builder.Property(e => e.Kunid)
            .HasMaxLength(14);

        builder.Property(e => e.Kunrechntraegerid)
            .HasMaxLength(14);

        builder.Property(e => e.Kzusadrid)
            .HasMaxLength(14);

        builder.Property(e => e.Projektkzusadrid)
            .HasMaxLength(14);

        builder.Property(e => e.Korradrid)
            .HasMaxLength(14);

        builder.Property(e => e.Kontaktid)
            .HasMaxLength(14);

        // Dokkorrsprid uses the 3-character width that Firmaid also uses, not the usual 14.
        builder.Property(e => e.Dokkorrsprid)
            .HasMaxLength(3);

        builder.Property(e => e.Prjid)
            .HasMaxLength(14);

        builder.Property(e => e.Tckid)
            .HasMaxLength(14);

        builder.Property(e => e.Waehrid)
            .HasMaxLength(14);

        builder.Property(e => e.Hauptwaehrid)
            .HasMaxLength(14);

        builder.Property(e => e.Buchschabid)
            .HasMaxLength(14);

        builder.Property(e => e.Preisschlid)
            .HasMaxLength(14);

        builder.Property(e => e.Preislisteklaid)
            .HasMaxLength(14);

        builder.Property(e => e.Zartid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokzustandid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokgruppeid)
            .HasMaxLength(14);

        builder.Property(e => e.Depotid)
            .HasMaxLength(14);

        // The two storage-place text columns, Dokstellplatz and Dokgegenstellplatz, are both
        // limited to 20, while their depot identifiers next to them use 14.
        builder.Property(e => e.Dokstellplatz)
            .HasMaxLength(20);

        builder.Property(e => e.Gegendepotid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokgegenstellplatz)
            .HasMaxLength(20);

        builder.Property(e => e.Lagerschabid)
            .HasMaxLength(14);

        builder.Property(e => e.Vktransportid)
            .HasMaxLength(14);

        builder.Property(e => e.Ektransportid)
            .HasMaxLength(14);

        builder.Property(e => e.Lieftermtypid)
            .HasMaxLength(14);

        builder.Property(e => e.Stgrpid)
            .HasMaxLength(14);

        builder.Property(e => e.Rtstgrpid)
            .HasMaxLength(14);

        builder.Property(e => e.Mwstid)
            .HasMaxLength(14);

        builder.Property(e => e.Stempelspesenmwstid)
            .HasMaxLength(14);

        builder.Property(e => e.Bankspesenmwstid)
            .HasMaxLength(14);

        builder.Property(e => e.Verpackspesenmwstid)
            .HasMaxLength(14);

        builder.Property(e => e.Lieferspesenmwstid)
            .HasMaxLength(14);

        builder.Property(e => e.Zahlungkontoid)
            .HasMaxLength(14);

        builder.Property(e => e.Zahlungkoaid)
            .HasMaxLength(14);

        builder.Property(e => e.Zahlungkoeid)
            .HasMaxLength(14);

        builder.Property(e => e.Zahlungvtsid)
            .HasMaxLength(14);

        builder.Property(e => e.Zahlungzktrid)
            .HasMaxLength(14);

        builder.Property(e => e.Mitarbid)
            .HasMaxLength(14);

        builder.Property(e => e.Vertrid)
            .HasMaxLength(14);

        builder.Property(e => e.Gruppenvertrid)
            .HasMaxLength(14);

        // Fraid1 to Fraid3 are three parallel columns with identical limits. Adding a fourth one
        // would need both an entity property and a matching line here.
        builder.Property(e => e.Fraid1)
            .HasMaxLength(14);

        builder.Property(e => e.Fraid2)
            .HasMaxLength(14);

        builder.Property(e => e.Fraid3)
            .HasMaxLength(14);

        builder.Property(e => e.Versmittelid)
            .HasMaxLength(14);

        builder.Property(e => e.Versartid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokversarttext)
            .HasMaxLength(200);

        // Liefbedid, Liefbedid2 and Liefbedid3 each get 14. The 3 suffix also appears on
        // Waehridliefbed3 right after them.
        builder.Property(e => e.Liefbedid)
            .HasMaxLength(14);

        builder.Property(e => e.Liefbedid2)
            .HasMaxLength(14);

        builder.Property(e => e.Liefbedid3)
            .HasMaxLength(14);

        builder.Property(e => e.Waehridliefbed3)
            .HasMaxLength(14);

        builder.Property(e => e.Dokverpackart)
            .HasMaxLength(4000);

        // The user columns Dokgedrucktuser, Createuser and Updateuser are mapped with the same 14
        // width as the identifier columns.
        builder.Property(e => e.Dokgedrucktuser)
            .HasMaxLength(14);

        builder.Property(e => e.Dokbemerkung)
            .HasMaxLength(4000);

        builder.Property(e => e.Createuser)
            .HasMaxLength(14);

        builder.Property(e => e.Updateuser)
            .HasMaxLength(14);

        builder.Property(e => e.Smvertrid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokcig)
            .HasMaxLength(20);

        builder.Property(e => e.Dokcup)
            .HasMaxLength(20);

        builder.Property(e => e.Bnkgrpid)
            .HasMaxLength(14);

        builder.Property(e => e.Vertrkontaktid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokbarcodearchivierung)
            .HasMaxLength(30);

        builder.Property(e => e.Doktokenarchivierung)
            .HasMaxLength(50);

        builder.Property(e => e.Vertrid2)
            .HasMaxLength(14);

        builder.Property(e => e.Bnkaltid)
            .HasMaxLength(14);

        // Dokkunhrchkunid1 to Dokkunhrchkunid10 form a fixed set of ten columns, each limited to
        // 14. The entity needs a separate property for every one of them.
        builder.Property(e => e.Dokkunhrchkunid1)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid2)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid3)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid4)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid5)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid6)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid7)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid8)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid9)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunhrchkunid10)
            .HasMaxLength(14);

        // A few short code columns get small, distinct limits: 4 here and on
        // Dokcondizionipagamento, and 5 on Dokdocumentkind and Dokdocumentproperty.
        builder.Property(e => e.Doktipodocumento)
            .HasMaxLength(4);

        builder.Property(e => e.Dokdocumentkind)
            .HasMaxLength(5);

        builder.Property(e => e.Dokdocumentproperty)
            .HasMaxLength(5);

        builder.Property(e => e.Doknumerobollo)
            .HasMaxLength(14);

        builder.Property(e => e.Dokrup)
            .HasMaxLength(50);

        builder.Property(e => e.Dokdec)
            .HasMaxLength(50);

        builder.Property(e => e.Dokkodeausschr)
            .HasMaxLength(50);

        builder.Property(e => e.Dokcondizionipagamento)
            .HasMaxLength(4);

        builder.Property(e => e.Preisschlidmontage)
            .HasMaxLength(14);

        builder.Property(e => e.Dokkunidsammellief)
            .HasMaxLength(14);

        builder.Property(e => e.Dokvklfsidsammellief)
            .HasMaxLength(14);

        // Dokcodicedestinario is limited to 7. It is the only column in this mapping with that
        // width.
        builder.Property(e => e.Dokcodicedestinario)
            .HasMaxLength(7);

        builder.Property(e => e.Dokrifamministrazione)
            .HasMaxLength(20);

        // Doklegdocidpdv allows 500 characters, which is wider than any other column in this
        // mapping except the 4000-character text columns.
        builder.Property(e => e.Doklegdocidpdv)
            .HasMaxLength(500);

        builder.Property(e => e.Doklegdocbenid)
            .HasMaxLength(14);

        builder.Property(e => e.Kunexporteurid)
            .HasMaxLength(14);

        builder.Property(e => e.Liefexporteurid)
            .HasMaxLength(14);

        builder.Property(e => e.Dokprotokollierungnummer)
            .HasMaxLength(100);

        builder.Property(e => e.Prjid2)
            .HasMaxLength(14);

        builder.Property(e => e.Angverantwmitarbid)
            .HasMaxLength(14);

        builder.Property(e => e.Angaktmitarbid)
            .HasMaxLength(14);

        builder.Property(e => e.Doktokenarchivierunger)
            .HasMaxLength(50);

        builder.Property(e => e.Dokappinfotext)
            .HasMaxLength(4000);

        // Doklegdociddoc uses 15, one more than the usual identifier width, so copying the 14
        // pattern here would change the model.
        builder.Property(e => e.Doklegdociddoc)
            .HasMaxLength(15);

        // Dokdiamantkey is the last column configured, with a limit of 10. Any view column added
        // later needs its limit added in this same method.
        builder.Property(e => e.Dokdiamantkey)
            .HasMaxLength(10);

    }
}
