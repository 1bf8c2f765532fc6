/*
 * Tells Entity Framework Core how to read the keyless type ViewDokumente_VerkaufDb from the
 * database object VIEWDOKUMENTE_VERKAUF, and sets a maximum length on each listed string property.
 * EF Core runs Configure while it builds the model, once this configuration is applied to the
 * model builder. Every query against this type then shares the resulting metadata, so changes here
 * take effect only when the model is rebuilt.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

/// <summary>
/// The class has no fields, so its whole effect is what Configure records on the builder it
/// receives.
/// </summary>
public class ViewDokumente_VerkaufDbConfiguration : IEntityTypeConfiguration<ViewDokumente_VerkaufDb>
{
    /// <summary>
    /// Each property call sets metadata on its own property only, so the order of the calls below
    /// does not change the resulting model.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewDokumente_VerkaufDb> builder)
    {
        // HasNoKey makes the type keyless: EF Core can query it, but it does not track the results
        // and cannot insert, update or delete its rows through SaveChanges. The name given to
        // ToTable must refer to an existing database object, or queries fail at run time.
        builder.ToTable("VIEWDOKUMENTE_VERKAUF").HasNoKey();
        // The largest cap in this file is 4000, used here and for Vkkey, Dokbemerkung and
        // Dokappinfotext. EF Core treats a maximum length as model metadata for parameter sizing
        // and schema generation; it does not check values against it.
        builder.Property(e => e.Vkinfostring).HasMaxLength(4000);
builder.Property(e => e.Vkkey).HasMaxLength(4000);
// Firmaid has length 3 here and in each of the other three view configurations, so a change to it
// belongs in all four.
builder.Property(e => e.Firmaid).HasMaxLength(3);
// Length 14 is the most common cap in this file and covers most of the id properties that follow.
// Dokkorrsprid at 3, Doklegdociddoc at 15 and Doklegdocidpdv at 500 break that pattern.
builder.Property(e => e.Dokid).HasMaxLength(14);
builder.Property(e => e.Dokekvkregid).HasMaxLength(14);
builder.Property(e => e.Dokekvkschabid).HasMaxLength(14);
builder.Property(e => e.Dokekvknummerzusatz).HasMaxLength(1);
builder.Property(e => e.Dokkjahr).HasMaxLength(8);
builder.Property(e => e.Doknummer).HasMaxLength(25);
builder.Property(e => e.Kontoid).HasMaxLength(14);
builder.Property(e => e.Liefid).HasMaxLength(14);
builder.Property(e => e.Liefrechntraegerid).HasMaxLength(14);
builder.Property(e => e.Lzusadrid).HasMaxLength(14);
builder.Property(e => e.Projektlzusadrid).HasMaxLength(14);
builder.Property(e => e.Kunid).HasMaxLength(14);
builder.Property(e => e.Kunrechntraegerid).HasMaxLength(14);
builder.Property(e => e.Kzusadrid).HasMaxLength(14);
builder.Property(e => e.Projektkzusadrid).HasMaxLength(14);
builder.Property(e => e.Korradrid).HasMaxLength(14);
builder.Property(e => e.Kontaktid).HasMaxLength(14);
builder.Property(e => e.Dokkorrsprid).HasMaxLength(3);
builder.Property(e => e.Prjid).HasMaxLength(14);
builder.Property(e => e.Tckid).HasMaxLength(14);
builder.Property(e => e.Waehrid).HasMaxLength(14);
builder.Property(e => e.Hauptwaehrid).HasMaxLength(14);
builder.Property(e => e.Buchschabid).HasMaxLength(14);
builder.Property(e => e.Preisschlid).HasMaxLength(14);
builder.Property(e => e.Zartid).HasMaxLength(14);
builder.Property(e => e.Dokzustandid).HasMaxLength(14);
builder.Property(e => e.Dokgruppeid).HasMaxLength(14);
builder.Property(e => e.Depotid).HasMaxLength(14);
builder.Property(e => e.Dokstellplatz).HasMaxLength(20);
builder.Property(e => e.Gegendepotid).HasMaxLength(14);
builder.Property(e => e.Dokgegenstellplatz).HasMaxLength(20);
builder.Property(e => e.Stornoekkontoid).HasMaxLength(14);
builder.Property(e => e.Stornoekkoeid).HasMaxLength(14);
builder.Property(e => e.Lagerschabid).HasMaxLength(14);
builder.Property(e => e.Vktransportid).HasMaxLength(14);
builder.Property(e => e.Ektransportid).HasMaxLength(14);
builder.Property(e => e.Stgrpid).HasMaxLength(14);
builder.Property(e => e.Rtstgrpid).HasMaxLength(14);
builder.Property(e => e.Mwstid).HasMaxLength(14);
builder.Property(e => e.Stempelspesenmwstid).HasMaxLength(14);
builder.Property(e => e.Bankspesenmwstid).HasMaxLength(14);
builder.Property(e => e.Verpackspesenmwstid).HasMaxLength(14);
builder.Property(e => e.Lieferspesenmwstid).HasMaxLength(14);
builder.Property(e => e.Kautionmwstid).HasMaxLength(14);
builder.Property(e => e.Mitarbid).HasMaxLength(14);
builder.Property(e => e.Vertrid).HasMaxLength(14);
builder.Property(e => e.Gruppenvertrid).HasMaxLength(14);
builder.Property(e => e.Liefbedid).HasMaxLength(14);
// Fraid1 to Fraid3 are separate properties, each configured on its own line. Another numbered one
// would need its own line here as well as a property on the entity.
builder.Property(e => e.Fraid1).HasMaxLength(14);
builder.Property(e => e.Fraid2).HasMaxLength(14);
builder.Property(e => e.Fraid3).HasMaxLength(14);
builder.Property(e => e.Versmittelid).HasMaxLength(14);
builder.Property(e => e.Versartid).HasMaxLength(14);
builder.Property(e => e.Dokversarttext).HasMaxLength(200);
builder.Property(e => e.Liefbedid2).HasMaxLength(14);
builder.Property(e => e.Liefbedid3).HasMaxLength(14);
builder.Property(e => e.Waehridliefbed3).HasMaxLength(14);
builder.Property(e => e.Dokverpackart).HasMaxLength(4000);
builder.Property(e => e.Dokgedrucktuser).HasMaxLength(14);
builder.Property(e => e.Dokbemerkung).HasMaxLength(4000);
builder.Property(e => e.Preislisteklaid).HasMaxLength(14);
builder.Property(e => e.Zahlungkontoid).HasMaxLength(14);
builder.Property(e => e.Zahlungkoaid).HasMaxLength(14);
builder.Property(e => e.Zahlungkoeid).HasMaxLength(14);
builder.Property(e => e.Zahlungvtsid).HasMaxLength(14);
builder.Property(e => e.Zahlungzktrid).HasMaxLength(14);
builder.Property(e => e.Createuser).HasMaxLength(14);
builder.Property(e => e.Updateuser).HasMaxLength(14);
builder.Property(e => e.Dokfratrackingnummer).HasMaxLength(4000);
builder.Property(e => e.Dokcig).HasMaxLength(20);
builder.Property(e => e.Dokcup).HasMaxLength(20);
builder.Property(e => e.Bnkgrpid).HasMaxLength(14);
builder.Property(e => e.Vertrkontaktid).HasMaxLength(14);
builder.Property(e => e.Dokbarcodearchivierung).HasMaxLength(30);
builder.Property(e => e.Doktokenarchivierung).HasMaxLength(50);
builder.Property(e => e.Vertrid2).HasMaxLength(14);
builder.Property(e => e.Bnkaltid).HasMaxLength(14);
// All ten Dokkunhrchkunid properties use length 14, the same as Kunid.
builder.Property(e => e.Dokkunhrchkunid1).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid2).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid3).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid4).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid5).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid6).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid7).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid8).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid9).HasMaxLength(14);
builder.Property(e => e.Dokkunhrchkunid10).HasMaxLength(14);
// These caps of 4 and 5 are much shorter than the neighbouring 14-character ids.
builder.Property(e => e.Doktipodocumento).HasMaxLength(4);
builder.Property(e => e.Dokdocumentkind).HasMaxLength(5);
builder.Property(e => e.Dokdocumentproperty).HasMaxLength(5);
builder.Property(e => e.Doknumerobollo).HasMaxLength(14);
builder.Property(e => e.Dokrup).HasMaxLength(50);
builder.Property(e => e.Dokdec).HasMaxLength(50);
builder.Property(e => e.Dokkodeausschr).HasMaxLength(50);
builder.Property(e => e.Dokfratrackingaufruf).HasMaxLength(500);
builder.Property(e => e.Dokcondizionipagamento).HasMaxLength(4);
builder.Property(e => e.Preisschlidmontage).HasMaxLength(14);
builder.Property(e => e.Dokkunidsammellief).HasMaxLength(14);
builder.Property(e => e.Dokvklfsidsammellief).HasMaxLength(14);
builder.Property(e => e.Dokcodicedestinario).HasMaxLength(7);
builder.Property(e => e.Dokrifamministrazione).HasMaxLength(20);
builder.Property(e => e.Doklegdocidpdv).HasMaxLength(500);
builder.Property(e => e.Doklegdocbenid).HasMaxLength(14);
builder.Property(e => e.Dokprotokollierungnummer).HasMaxLength(100);
builder.Property(e => e.Kunexporteurid).HasMaxLength(14);
builder.Property(e => e.Liefexporteurid).HasMaxLength(14);
builder.Property(e => e.Prjid2).HasMaxLength(14);
builder.Property(e => e.Doktokenarchivierunger).HasMaxLength(50);
builder.Property(e => e.Dokappinfotext).HasMaxLength(4000);
builder.Property(e => e.Doklegdociddoc).HasMaxLength(15);
builder.Property(e => e.Dokdiamantkey).HasMaxLength(10);
// Any property of ViewDokumente_VerkaufDb that is not named in Configure is still mapped by
// convention, just without a configured maximum length.
builder.Property(e => e.Vkrecid).HasMaxLength(14);
builder.Property(e => e.Vklfsid).HasMaxLength(14);
    }

}
