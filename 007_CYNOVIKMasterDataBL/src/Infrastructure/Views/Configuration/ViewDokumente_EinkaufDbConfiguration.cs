/*
 * Maps a keyless, read-only entity type onto the database object VIEWDOKUMENTE_EINKAUF and records
 * a maximum string length for many of its columns. EF Core runs Configure once while it builds the
 * model, as long as this configuration has been applied to the ModelBuilder. The method first
 * names the mapped object and declares that rows have no key. It then walks the columns one at a
 * time, and each call adds a length facet to the same builder. No state is shared beyond that
 * builder, and after the first statement the order of the calls carries no meaning.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;T&gt; keeps this mapping outside the DbContext. It
/// takes effect when passed to ApplyConfiguration or picked up by ApplyConfigurationsFromAssembly.
/// </summary>
public class ViewDokumente_EinkaufDbConfiguration : IEntityTypeConfiguration<ViewDokumente_EinkaufDb>
{
    /// <summary>
    /// Every call below mutates the builder in place, and what it holds on return becomes part of
    /// the model EF Core caches per context type, so edits here only show up once that model is
    /// built again.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewDokumente_EinkaufDb> builder)
    {
        // HasNoKey makes the type keyless: EF Core never tracks its instances, so queries return
        // detached objects and SaveChanges cannot insert, update or delete them through this type.
        builder.ToTable("VIEWDOKUMENTE_EINKAUF").HasNoKey();

        // Property(string) finds the member by name, and nameof ties that string to the CLR
        // property, so a rename breaks the build instead of mapping a shadow property.
        // HasMaxLength stores the length as a model facet that migrations use for column size; EF
        // Core does not truncate or reject longer values it reads. 4000 is the widest length used
        // in this method.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Ekinfostring)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Ekkey)).HasMaxLength(4000);
        // The widths fall into a few fixed sizes: 3 here and again at Dokkorrsprid, and 14 for
        // most columns ending in id from Dokid onward. The model length should match the database
        // definition, because changing it here alters only what EF Core assumes, not the stored
        // data.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Firmaid)).HasMaxLength(3);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokekvkregid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokekvkschabid)).HasMaxLength(14);
        // A length of 1 is the smallest width set in this method, and like every HasMaxLength call
        // it only has meaning for string or binary properties.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokekvknummerzusatz)).HasMaxLength(1);
        // Dokkjahr gets 8 while its neighbours use 14 and 25. Each value is written out
        // individually, so a length copied from an adjacent line is not automatically right for a
        // new column.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkjahr)).HasMaxLength(8);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doknummer)).HasMaxLength(25);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kontoid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Liefid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Liefrechntraegerid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Lzusadrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Projektlzusadrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kunid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kunrechntraegerid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kzusadrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Projektkzusadrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Korradrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kontaktid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkorrsprid)).HasMaxLength(3);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Prjid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Tckid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Waehrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Hauptwaehrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Buchschabid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Preisschlid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Zartid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokzustandid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokgruppeid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Depotid)).HasMaxLength(14);
        // Dokstellplatz and Dokgegenstellplatz share width 20, just as Depotid and Gegendepotid
        // share 14, so a change to one member of such a pair leaves the other untouched unless
        // both lines are edited.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokstellplatz)).HasMaxLength(20);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Gegendepotid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokgegenstellplatz)).HasMaxLength(20);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Stornoekkontoid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Stornoekkoeid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Lagerschabid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Vktransportid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Ektransportid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Stgrpid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Rtstgrpid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Mwstid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Stempelspesenmwstid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Bankspesenmwstid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Verpackspesenmwstid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Lieferspesenmwstid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kautionmwstid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Mitarbid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Vertrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Gruppenvertrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Liefbedid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Fraid1)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Fraid2)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Fraid3)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Versmittelid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Versartid)).HasMaxLength(14);
        // This free-text column is capped at 200, which differs from both the 14-wide ids and the
        // 4000-wide text columns around it.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokversarttext)).HasMaxLength(200);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Liefbedid2)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Liefbedid3)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Waehridliefbed3)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokverpackart)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokgedrucktuser)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokbemerkung)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Preislisteklaid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Zahlungkontoid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Createuser)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Updateuser)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokfratrackingnummer)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokcig)).HasMaxLength(20);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokcup)).HasMaxLength(20);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Eklfsaufloesendoknummer)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Eklfsaufloesengrund)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Ekrecaufloesendoknummer)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Ekrecaufloesengrund)).HasMaxLength(4000);
        // Eklfsid and Ekrecid take 4000 even though their names end in id like the 14-wide
        // columns. The length follows the column, not the naming pattern.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Eklfsid)).HasMaxLength(4000);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Ekrecid)).HasMaxLength(4000);
        // The barcode columns here and at Dokbarcodearchivmwstintegr use 30, and the matching
        // token columns use 50. Doktokenarchivierunger further down repeats that 50.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokbarcodearchivierung)).HasMaxLength(30);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doktokenarchivierung)).HasMaxLength(50);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokbarcodearchivmwstintegr)).HasMaxLength(30);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doktokenarchiviertmwstintegr)).HasMaxLength(50);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Vertrid2)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Bnkaltid)).HasMaxLength(14);
        // The ten numbered Dokkunhrchkunid columns each get 14 through separate calls. There is no
        // loop, so an eleventh column would need its own line.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid1)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid2)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid3)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid4)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid5)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid6)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid7)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid8)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid9)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunhrchkunid10)).HasMaxLength(14);
        // These three narrow widths of 4, 5 and 5 sit among much wider neighbours. A value longer
        // than the declared width is still returned unchanged when read.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doktipodocumento)).HasMaxLength(4);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokdocumentkind)).HasMaxLength(5);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokdocumentproperty)).HasMaxLength(5);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doknumerobollo)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokrup)).HasMaxLength(50);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokdec)).HasMaxLength(50);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkodeausschr)).HasMaxLength(50);
        // The widths of 500 here and at Doklegdocidpdv are the only ones between 200 and 4000 in
        // this method.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokfratrackingaufruf)).HasMaxLength(500);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokcondizionipagamento)).HasMaxLength(4);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Preisschlidmontage)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokkunidsammellief)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokvklfsidsammellief)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doklegdocidpdv)).HasMaxLength(500);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doklegdocbenid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Kunexporteurid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Liefexporteurid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Prjid2)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Zahlungkoaid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Zahlungkoeid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Zahlungvtsid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Zahlungzktrid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doktokenarchivierunger)).HasMaxLength(50);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokappinfotext)).HasMaxLength(4000);
        // Doklegdociddoc uses 15, one more than the common id width of 14, so it is not part of
        // that group.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Doklegdociddoc)).HasMaxLength(15);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokwrkflowid)).HasMaxLength(14);
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokbemerkungfreigabeliefrec)).HasMaxLength(4000);
        // This is the last facet applied. Any property of ViewDokumente_EinkaufDb not named in
        // this method keeps EF Core's default length, which depends on the database provider.
        builder.Property(nameof(ViewDokumente_EinkaufDb.Dokdiamantkey)).HasMaxLength(10);
    }
}
