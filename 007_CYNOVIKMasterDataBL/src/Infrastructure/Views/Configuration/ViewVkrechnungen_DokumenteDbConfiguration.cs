/*
 * Maps the keyless read model ViewVkrechnungen_DokumenteDb onto the database object
 * VIEWVKRECHNUNGEN_DOKUMENTE for Entity Framework Core. EF Core runs Configure once while building
 * the model. The resulting metadata is cached with that model, so edits here only reach newly
 * built models. Every line after the table mapping caps the length of one string property. The
 * caps describe column widths in the model and do not check values read back from the view.
 * Because the type has no key, rows can be queried but are never tracked or saved.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewVkrechnungen_DokumenteDbConfiguration : IEntityTypeConfiguration<ViewVkrechnungen_DokumenteDb>
    {
        /// <summary>
        /// Each call only adds metadata to the model for this one entity type and none of them
        /// touches the database, so the order of the Property calls does not change the result.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewVkrechnungen_DokumenteDb> builder)
        {
            // HasNoKey lets EF Core read rows that have no primary key. Results are neither
            // identity-resolved nor change-tracked, so two identical rows come back as two
            // separate objects. Instances of this type cannot be added, updated or removed through
            // the context.
            builder.ToTable("VIEWVKRECHNUNGEN_DOKUMENTE").HasNoKey();
            // Most identifier-like columns in this mapping share a 14-character cap. If the view
            // widens one of them, the matching cap here has to be raised to keep the model in step
            // with the database.
            builder.Property(e => e.Vkrecid).HasMaxLength(14);
            builder.Property(e => e.Dokid).HasMaxLength(14);
            // Firmaid is capped at 3, the same width ViewZahlungsartenDbConfiguration gives its
            // Firmaid, so both views agree on this column's size.
            builder.Property(e => e.Firmaid).HasMaxLength(3);
            builder.Property(e => e.Vkrecregid).HasMaxLength(14);
            // The three columns ending in kjahr (Vkreckjahr, Vkkjahr, Dokkjahr) all share a width
            // of 8.
            builder.Property(e => e.Vkreckjahr).HasMaxLength(8);
            // Each column ending in nummerzusatz is capped at a single character.
            builder.Property(e => e.Vkrecnummerzusatz).HasMaxLength(1);
            builder.Property(e => e.Vkregid).HasMaxLength(14);
            builder.Property(e => e.Vkkjahr).HasMaxLength(8);
            builder.Property(e => e.Vknummerzusatz).HasMaxLength(1);
            builder.Property(e => e.Vklfsid).HasMaxLength(14);
            // 4000 is the widest cap in this mapping. It is used for Vkkey, Dokverpackart,
            // Dokbemerkung, Vkrecdescrizione and Dokappinfotext.
            builder.Property(e => e.Vkkey).HasMaxLength(4000);
            builder.Property(e => e.Fakschabid).HasMaxLength(14);
            builder.Property(e => e.Fahrermitarbid).HasMaxLength(14);
            builder.Property(e => e.Vkrecgruppeid).HasMaxLength(14);
            builder.Property(e => e.Vkreckunauftragnummer).HasMaxLength(50);
            builder.Property(e => e.Vkreczahldoknummer).HasMaxLength(20);
            builder.Property(e => e.Ekrecid).HasMaxLength(14);
            builder.Property(e => e.Ekrecidvermittler).HasMaxLength(14);
            builder.Property(e => e.Dokkjahr).HasMaxLength(8);
            builder.Property(e => e.Doknummer).HasMaxLength(25);
            builder.Property(e => e.Kontoid).HasMaxLength(14);
            builder.Property(e => e.Dokekvkregid).HasMaxLength(14);
            builder.Property(e => e.Dokekvkschabid).HasMaxLength(14);
            builder.Property(e => e.Dokekvknummerzusatz).HasMaxLength(1);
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
            builder.Property(e => e.Preislisteklaid).HasMaxLength(14);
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
            // Fraid1 to Fraid3 are three parallel columns with the same 14-character cap. A
            // further column of this kind would need its own property on the entity and its own
            // line here.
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
            builder.Property(e => e.Zahlungkontoid).HasMaxLength(14);
            builder.Property(e => e.Zahlungkoaid).HasMaxLength(14);
            builder.Property(e => e.Zahlungkoeid).HasMaxLength(14);
            builder.Property(e => e.Zahlungvtsid).HasMaxLength(14);
            builder.Property(e => e.Zahlungzktrid).HasMaxLength(14);
            builder.Property(e => e.Updateuser).HasMaxLength(14);
            builder.Property(e => e.Createuser).HasMaxLength(14);
            builder.Property(e => e.Dokcig).HasMaxLength(20);
            builder.Property(e => e.Dokcup).HasMaxLength(20);
            builder.Property(e => e.Bnkgrpid).HasMaxLength(14);
            builder.Property(e => e.Dokbarcodearchivierung).HasMaxLength(30);
            builder.Property(e => e.Doktokenarchivierung).HasMaxLength(50);
            builder.Property(e => e.Vertrid2).HasMaxLength(14);
            builder.Property(e => e.Bnkaltid).HasMaxLength(14);
            // Dokkunhrchkunid1 through Dokkunhrchkunid10 are ten numbered columns. Each needs its
            // own line because EF Core maps one property to one column.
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
            // A run of short fixed widths starts here: 4 for Doktipodocumento, 5 for
            // Dokdocumentkind and Dokdocumentproperty, and later 4 for Dokcondizionipagamento and
            // 7 for Dokcodicedestinario.
            builder.Property(e => e.Doktipodocumento).HasMaxLength(4);
            builder.Property(e => e.Dokdocumentkind).HasMaxLength(5);
            builder.Property(e => e.Dokdocumentproperty).HasMaxLength(5);
            builder.Property(e => e.Doknumerobollo).HasMaxLength(14);
            builder.Property(e => e.Dokrup).HasMaxLength(50);
            builder.Property(e => e.Dokdec).HasMaxLength(50);
            builder.Property(e => e.Dokkodeausschr).HasMaxLength(50);
            builder.Property(e => e.Dokcondizionipagamento).HasMaxLength(4);
            builder.Property(e => e.Preisschlidmontage).HasMaxLength(14);
            builder.Property(e => e.Dokkunidsammellief).HasMaxLength(14);
            builder.Property(e => e.Dokvklfsidsammellief).HasMaxLength(14);
            builder.Property(e => e.Dokcodicedestinario).HasMaxLength(7);
            builder.Property(e => e.Dokrifamministrazione).HasMaxLength(20);
            builder.Property(e => e.Vkrecfatpasdiid).HasMaxLength(50);
            builder.Property(e => e.Vkrecfatpatyp).HasMaxLength(20);
            builder.Property(e => e.Vkrecfatpanomefile).HasMaxLength(200);
            builder.Property(e => e.Vkrecdescrizione).HasMaxLength(4000);
            builder.Property(e => e.Vkrecsdiidintegration).HasMaxLength(50);
            builder.Property(e => e.Vkrectipodocintegration).HasMaxLength(4);
            builder.Property(e => e.Doklegdocidpdv).HasMaxLength(500);
            builder.Property(e => e.Doklegdocbenid).HasMaxLength(14);
            builder.Property(e => e.Dokprotokollierungnummer).HasMaxLength(100);
            builder.Property(e => e.Kunexporteurid).HasMaxLength(14);
            builder.Property(e => e.Liefexporteurid).HasMaxLength(14);
            builder.Property(e => e.Prjid2).HasMaxLength(14);
            builder.Property(e => e.Doktokenarchivierunger).HasMaxLength(50);
            builder.Property(e => e.Dokappinfotext).HasMaxLength(4000);
            builder.Property(e => e.Doklegdociddoc).HasMaxLength(15);
            // The two Vkrecstripe invoice columns allow 500 characters while
            // Vkrecstripepaymentintentid allows 50. Each cap is set independently, so changing one
            // leaves the others as they are.
            builder.Property(e => e.Vkrecstripeinvoiceid).HasMaxLength(500);
            builder.Property(e => e.Vkrecstripehostedinvoiceurl).HasMaxLength(500);
            builder.Property(e => e.Vkrecstripepaymentintentid).HasMaxLength(50);
            // Dokdiamantkey is the last configured property. Any property of the entity not listed
            // here is still mapped by convention, just without a configured length.
            builder.Property(e => e.Dokdiamantkey).HasMaxLength(10);
        }
    }
}
