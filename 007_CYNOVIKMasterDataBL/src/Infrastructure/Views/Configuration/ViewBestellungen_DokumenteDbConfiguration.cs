/*
 * Maps the ViewBestellungen_DokumenteDb entity onto the database object VIEWBESTELLUNGEN_DOKUMENTE
 * for EF Core. It marks the entity as keyless and gives each of its listed string columns a
 * maximum length. EF Core calls Configure once while it builds the model, so these settings hold
 * for as long as that model is in use. Because there is no key, rows can be queried but are never
 * change-tracked, and SaveChanges cannot insert, update or delete them.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration keeps this mapping out of the context's OnModelCreating.
/// It takes effect only once it is applied to the model builder.
/// </summary>
public class ViewBestellungen_DokumenteDbConfiguration :
    IEntityTypeConfiguration<ViewBestellungen_DokumenteDb>
{
    /// <summary>
    /// Configure runs only during model building, not per query. A change here alters the model and
    /// any schema EF Core would generate from it, but it does not alter the view in an existing
    /// database.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewBestellungen_DokumenteDb> builder)
    {
        // ToTable names the database object that queries read from. HasNoKey is needed because the
        // view exposes no primary key that EF Core could use for identity. Without it, model
        // building would fail unless a key were configured or discovered by convention. The cost
        // is that instances are read-only snapshots that are not tracked.
        builder.ToTable("VIEWBESTELLUNGEN_DOKUMENTE")
            .HasNoKey();
        // Columns are named with strings, so the compiler does not check them. If a property on
        // the entity class is renamed, its string here must change too, or model building will
        // fail. Most identifier columns in this list share the limit of 14, while Firmaid is
        // limited to 3.
        builder.Property("Bestid")
            .HasMaxLength(14);
        builder.Property("Firmaid")
            .HasMaxLength(3);
        builder.Property("Bestregid")
            .HasMaxLength(14);
        builder.Property("Bestkjahr")
            .HasMaxLength(8);
        builder.Property("Bestnummerzusatz")
            .HasMaxLength(1);
        builder.Property("Ekregid")
            .HasMaxLength(14);
        builder.Property("Ekkjahr")
            .HasMaxLength(8);
        builder.Property("Eknummerzusatz")
            .HasMaxLength(1);
        // 4000 is the widest limit in this mapping. It is used for the key column and for the long
        // free-text columns that follow.
        builder.Property("Bestkey")
            .HasMaxLength(4000);
        builder.Property("Dokid")
            .HasMaxLength(14);
        builder.Property("Bestbestaetigtnummer")
            .HasMaxLength(250);
        builder.Property("Bestbestaetigtbemerkung")
            .HasMaxLength(100);
        builder.Property("Bestkunauftragnummer")
            .HasMaxLength(50);
        builder.Property("Arbschid")
            .HasMaxLength(14);
        builder.Property("Rbestid")
            .HasMaxLength(14);
        builder.Property("Liefid2")
            .HasMaxLength(14);
        // The two template texts and the two actual header and footer texts have the same 4000
        // limit. Keep them equal, so a text copied from a template into its counterpart column
        // still fits.
        builder.Property("Besttextkopfvorlage")
            .HasMaxLength(4000);
        builder.Property("Besttextfussvorlage")
            .HasMaxLength(4000);
        builder.Property("Besttextkopf")
            .HasMaxLength(4000);
        builder.Property("Besttextfuss")
            .HasMaxLength(4000);
        builder.Property("Bestexternalid")
            .HasMaxLength(100);
        builder.Property("Createuser")
            .HasMaxLength(14);
        builder.Property("Updateuser")
            .HasMaxLength(14);
        builder.Property("Doknummer")
            .HasMaxLength(25);
        builder.Property("Dokkjahr")
            .HasMaxLength(8);
        builder.Property("Kontoid")
            .HasMaxLength(14);
        builder.Property("Dokekvkregid")
            .HasMaxLength(14);
        builder.Property("Dokekvkschabid")
            .HasMaxLength(14);
        builder.Property("Dokekvknummerzusatz")
            .HasMaxLength(1);
        builder.Property("Liefid")
            .HasMaxLength(14);
        builder.Property("Liefrechntraegerid")
            .HasMaxLength(14);
        builder.Property("Lzusadrid")
            .HasMaxLength(14);
        builder.Property("Projektlzusadrid")
            .HasMaxLength(14);
        builder.Property("Kunid")
            .HasMaxLength(14);
        builder.Property("Kunrechntraegerid")
            .HasMaxLength(14);
        builder.Property("Kzusadrid")
            .HasMaxLength(14);
        builder.Property("Projektkzusadrid")
            .HasMaxLength(14);
        builder.Property("Korradrid")
            .HasMaxLength(14);
        builder.Property("Kontaktid")
            .HasMaxLength(14);
        builder.Property("Dokkorrsprid")
            .HasMaxLength(3);
        builder.Property("Prjid")
            .HasMaxLength(14);
        builder.Property("Tckid")
            .HasMaxLength(14);
        builder.Property("Waehrid")
            .HasMaxLength(14);
        builder.Property("Hauptwaehrid")
            .HasMaxLength(14);
        builder.Property("Buchschabid")
            .HasMaxLength(14);
        builder.Property("Preisschlid")
            .HasMaxLength(14);
        builder.Property("Preislisteklaid")
            .HasMaxLength(14);
        builder.Property("Zartid")
            .HasMaxLength(14);
        builder.Property("Dokzustandid")
            .HasMaxLength(14);
        builder.Property("Dokgruppeid")
            .HasMaxLength(14);
        builder.Property("Depotid")
            .HasMaxLength(14);
        builder.Property("Dokstellplatz")
            .HasMaxLength(20);
        builder.Property("Gegendepotid")
            .HasMaxLength(14);
        builder.Property("Dokgegenstellplatz")
            .HasMaxLength(20);
        builder.Property("Lagerschabid")
            .HasMaxLength(14);
        builder.Property("Vktransportid")
            .HasMaxLength(14);
        builder.Property("Ektransportid")
            .HasMaxLength(14);
        builder.Property("Mwstid")
            .HasMaxLength(14);
        builder.Property("Stempelspesenmwstid")
            .HasMaxLength(14);
        builder.Property("Bankspesenmwstid")
            .HasMaxLength(14);
        builder.Property("Verpackspesenmwstid")
            .HasMaxLength(14);
        builder.Property("Lieferspesenmwstid")
            .HasMaxLength(14);
        builder.Property("Zahlungkontoid")
            .HasMaxLength(14);
        builder.Property("Mitarbid")
            .HasMaxLength(14);
        builder.Property("Vertrid")
            .HasMaxLength(14);
        builder.Property("Gruppenvertrid")
            .HasMaxLength(14);
        // Numbered series such as Fraid1 to Fraid3 are separate columns, each with its own
        // Property call. Adding another member of a series needs a matching entity property and a
        // new entry here.
        builder.Property("Fraid1")
            .HasMaxLength(14);
        builder.Property("Fraid2")
            .HasMaxLength(14);
        builder.Property("Fraid3")
            .HasMaxLength(14);
        builder.Property("Versmittelid")
            .HasMaxLength(14);
        builder.Property("Versartid")
            .HasMaxLength(14);
        builder.Property("Liefbedid")
            .HasMaxLength(14);
        builder.Property("Liefbedid2")
            .HasMaxLength(14);
        builder.Property("Liefbedid3")
            .HasMaxLength(14);
        builder.Property("Waehridliefbed3")
            .HasMaxLength(14);
        builder.Property("Dokverpackart")
            .HasMaxLength(4000);
        builder.Property("Dokgedrucktuser")
            .HasMaxLength(14);
        builder.Property("Dokbemerkung")
            .HasMaxLength(4000);
        builder.Property("Dokcig")
            .HasMaxLength(20);
        builder.Property("Dokcup")
            .HasMaxLength(20);
        builder.Property("Dokbarcodearchivierung")
            .HasMaxLength(30);
        builder.Property("Doktokenarchivierung")
            .HasMaxLength(50);
        builder.Property("Vertrid2")
            .HasMaxLength(14);
        builder.Property("Bnkaltid")
            .HasMaxLength(14);
        builder.Property("Bestlfsnrkunde")
            .HasMaxLength(25);
        // Ten numbered columns, Dokkunhrchkunid1 to Dokkunhrchkunid10, all have the same limit of
        // 14. If the limit changes, update every entry in the series so they stay alike.
        builder.Property("Dokkunhrchkunid1")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid2")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid3")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid4")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid5")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid6")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid7")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid8")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid9")
            .HasMaxLength(14);
        builder.Property("Dokkunhrchkunid10")
            .HasMaxLength(14);
        // These short limits of 4 and 5 are much tighter than the identifier width. A value that
        // is longer than the limit on the database side is not shortened by EF Core when it reads
        // the value.
        builder.Property("Doktipodocumento")
            .HasMaxLength(4);
        builder.Property("Dokdocumentkind")
            .HasMaxLength(5);
        builder.Property("Dokdocumentproperty")
            .HasMaxLength(5);
        builder.Property("Doknumerobollo")
            .HasMaxLength(14);
        builder.Property("Dokrup")
            .HasMaxLength(50);
        builder.Property("Dokdec")
            .HasMaxLength(50);
        builder.Property("Dokkodeausschr")
            .HasMaxLength(50);
        builder.Property("Dokcondizionipagamento")
            .HasMaxLength(4);
        builder.Property("Preisschlidmontage")
            .HasMaxLength(14);
        builder.Property("Dokkunidsammellief")
            .HasMaxLength(14);
        builder.Property("Dokvklfsidsammellief")
            .HasMaxLength(14);
        // With a limit of 500, this column is wider than the other identifiers. Its width in the
        // view must be kept in step with this value.
        builder.Property("Doklegdocidpdv")
            .HasMaxLength(500);
        builder.Property("Doklegdocbenid")
            .HasMaxLength(14);
        builder.Property("Bestfremdbsrcbestid")
            .HasMaxLength(14);
        builder.Property("Kunexporteurid")
            .HasMaxLength(14);
        builder.Property("Liefexporteurid")
            .HasMaxLength(14);
        builder.Property("Prjid2")
            .HasMaxLength(14);
        builder.Property("Zahlungkoaid")
            .HasMaxLength(14);
        builder.Property("Zahlungkoeid")
            .HasMaxLength(14);
        builder.Property("Zahlungvtsid")
            .HasMaxLength(14);
        builder.Property("Zahlungzktrid")
            .HasMaxLength(14);
        builder.Property("Doktokenarchivierunger")
            .HasMaxLength(50);
        builder.Property("Dokappinfotext")
            .HasMaxLength(4000);
        builder.Property("Doklegdociddoc")
            .HasMaxLength(15);
        // The mapping ends here. A new column in the view can be appended as another Property call
        // once the entity class has a matching member.
        builder.Property("Dokdiamantkey")
            .HasMaxLength(10);
    }
}
