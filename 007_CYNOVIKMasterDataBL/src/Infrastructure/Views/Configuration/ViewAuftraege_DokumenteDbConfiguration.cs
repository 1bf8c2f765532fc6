/*
 * Tells Entity Framework Core how the keyless entity ViewAuftraege_DokumenteDb maps onto the
 * database object VIEWAUFTRAEGE_DOKUMENTE and how wide each of its string columns is. Configure
 * runs while the model is built, once the context applies this configuration. Nothing here reads
 * or writes data itself. Because the entity has no key, its rows can be queried but not tracked or
 * saved through the context. The lengths are model metadata: they shape column types and the
 * parameters EF Core builds for these properties, and they do not trim or check values read back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;
public class ViewAuftraege_DokumenteDbConfiguration : IEntityTypeConfiguration<ViewAuftraege_DokumenteDb>
{
    /// <summary>
    /// Each call below adds a facet to one property on the same builder. The calls are independent
    /// of each other, so their order has no effect. A property not named here gets no explicit
    /// length from this method.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewAuftraege_DokumenteDb> builder)
    {
        // HasNoKey is needed because the mapped object exposes no primary key to the model.
        // Without it, EF Core would look for a key property by convention, and model building
        // fails when none is found.
        builder.ToTable("VIEWAUFTRAEGE_DOKUMENTE")
            .HasNoKey();

        // Identifier-like columns, here and through most of the list, are capped at 14 characters.
        // For example, a 14-character Aufid fits exactly, while a 15-character one exceeds the
        // declared column size.
        builder.Property(p => p.Aufid).HasMaxLength(14);
        // Firmaid is 3 wide, the same limit Firmaid gets in the VIEWBENUTZERPROPERTIES mapping.
        // Keeping both equal means a value that fits one mapping also fits the other.
        builder.Property(p => p.Firmaid).HasMaxLength(3);
        builder.Property(p => p.Aufregid).HasMaxLength(14);
        builder.Property(p => p.Aufkjahr).HasMaxLength(8);
        // Aufnummerzusatz, Vknummerzusatz and, further down, Dokekvknummerzusatz are declared
        // exactly one character wide.
        builder.Property(p => p.Aufnummerzusatz).HasMaxLength(1);
        builder.Property(p => p.Vkregid).HasMaxLength(14);
        builder.Property(p => p.Vkkjahr).HasMaxLength(8);
        builder.Property(p => p.Vknummerzusatz).HasMaxLength(1);
        // 4000 is the largest length in this mapping. It goes only to free-text columns: Aufkey,
        // the four Auftext header and footer columns, Dokverpackart, Dokbemerkung and
        // Dokappinfotext.
        builder.Property(p => p.Aufkey).HasMaxLength(4000);
        builder.Property(p => p.Dokid).HasMaxLength(14);
        // Customer order number and version differ in width: 50 against 25.
        builder.Property(p => p.Aufkunauftragnummer).HasMaxLength(50);
        builder.Property(p => p.Aufkunauftragversion).HasMaxLength(25);
        builder.Property(p => p.Vkrecgruppeid).HasMaxLength(14);
        builder.Property(p => p.Auftextkopfvorlage).HasMaxLength(4000);
        builder.Property(p => p.Auftextfussvorlage).HasMaxLength(4000);
        builder.Property(p => p.Auftextkopf).HasMaxLength(4000);
        builder.Property(p => p.Auftextfuss).HasMaxLength(4000);
        builder.Property(p => p.Arbschid).HasMaxLength(14);
        builder.Property(p => p.Raufid).HasMaxLength(14);
        builder.Property(p => p.Aufgruppierunglieferung).HasMaxLength(50);
        // Dokkjahr uses 8, like Aufkjahr and Vkkjahr, and Doknummer uses 25, like
        // Aufkunauftragversion.
        builder.Property(p => p.Dokkjahr).HasMaxLength(8);
        builder.Property(p => p.Doknummer).HasMaxLength(25);
        builder.Property(p => p.Kontoid).HasMaxLength(14);
        builder.Property(p => p.Dokekvkregid).HasMaxLength(14);
        builder.Property(p => p.Dokekvkschabid).HasMaxLength(14);
        builder.Property(p => p.Dokekvknummerzusatz).HasMaxLength(1);
        builder.Property(p => p.Liefid).HasMaxLength(14);
        builder.Property(p => p.Liefrechntraegerid).HasMaxLength(14);
        builder.Property(p => p.Lzusadrid).HasMaxLength(14);
        builder.Property(p => p.Projektlzusadrid).HasMaxLength(14);
        builder.Property(p => p.Kunid).HasMaxLength(14);
        builder.Property(p => p.Kunrechntraegerid).HasMaxLength(14);
        builder.Property(p => p.Kzusadrid).HasMaxLength(14);
        builder.Property(p => p.Projektkzusadrid).HasMaxLength(14);
        builder.Property(p => p.Korradrid).HasMaxLength(14);
        builder.Property(p => p.Kontaktid).HasMaxLength(14);
        builder.Property(p => p.Dokkorrsprid).HasMaxLength(3);
        builder.Property(p => p.Prjid).HasMaxLength(14);
        builder.Property(p => p.Tckid).HasMaxLength(14);
        builder.Property(p => p.Waehrid).HasMaxLength(14);
        builder.Property(p => p.Hauptwaehrid).HasMaxLength(14);
        builder.Property(p => p.Buchschabid).HasMaxLength(14);
        builder.Property(p => p.Preisschlid).HasMaxLength(14);
        builder.Property(p => p.Preislisteklaid).HasMaxLength(14);
        builder.Property(p => p.Zartid).HasMaxLength(14);
        builder.Property(p => p.Dokzustandid).HasMaxLength(14);
        builder.Property(p => p.Dokgruppeid).HasMaxLength(14);
        builder.Property(p => p.Depotid).HasMaxLength(14);
        // The Stellplatz columns are 20 wide, while the depot ids beside them are 14, so each
        // depot/Stellplatz pair has two different limits.
        builder.Property(p => p.Dokstellplatz).HasMaxLength(20);
        builder.Property(p => p.Gegendepotid).HasMaxLength(14);
        builder.Property(p => p.Dokgegenstellplatz).HasMaxLength(20);
        builder.Property(p => p.Lagerschabid).HasMaxLength(14);
        builder.Property(p => p.Vktransportid).HasMaxLength(14);
        builder.Property(p => p.Ektransportid).HasMaxLength(14);
        builder.Property(p => p.Lieftermtypid).HasMaxLength(14);
        builder.Property(p => p.Stgrpid).HasMaxLength(14);
        builder.Property(p => p.Rtstgrpid).HasMaxLength(14);
        builder.Property(p => p.Mwstid).HasMaxLength(14);
        builder.Property(p => p.Stempelspesenmwstid).HasMaxLength(14);
        builder.Property(p => p.Bankspesenmwstid).HasMaxLength(14);
        builder.Property(p => p.Verpackspesenmwstid).HasMaxLength(14);
        builder.Property(p => p.Lieferspesenmwstid).HasMaxLength(14);
        builder.Property(p => p.Mitarbid).HasMaxLength(14);
        builder.Property(p => p.Vertrid).HasMaxLength(14);
        builder.Property(p => p.Gruppenvertrid).HasMaxLength(14);
        builder.Property(p => p.Fraid1).HasMaxLength(14);
        builder.Property(p => p.Fraid2).HasMaxLength(14);
        builder.Property(p => p.Fraid3).HasMaxLength(14);
        builder.Property(p => p.Versmittelid).HasMaxLength(14);
        builder.Property(p => p.Versartid).HasMaxLength(14);
        // Dokversarttext is the only column given 200.
        builder.Property(p => p.Dokversarttext).HasMaxLength(200);
        builder.Property(p => p.Liefbedid).HasMaxLength(14);
        builder.Property(p => p.Liefbedid2).HasMaxLength(14);
        builder.Property(p => p.Liefbedid3).HasMaxLength(14);
        builder.Property(p => p.Waehridliefbed3).HasMaxLength(14);
        builder.Property(p => p.Dokverpackart).HasMaxLength(4000);
        builder.Property(p => p.Dokgedrucktuser).HasMaxLength(14);
        builder.Property(p => p.Dokbemerkung).HasMaxLength(4000);
        builder.Property(p => p.Zahlungkontoid).HasMaxLength(14);
        builder.Property(p => p.Zahlungkoaid).HasMaxLength(14);
        builder.Property(p => p.Zahlungkoeid).HasMaxLength(14);
        builder.Property(p => p.Zahlungvtsid).HasMaxLength(14);
        builder.Property(p => p.Zahlungzktrid).HasMaxLength(14);
        builder.Property(p => p.Createuser).HasMaxLength(14);
        builder.Property(p => p.Updateuser).HasMaxLength(14);
        builder.Property(p => p.Smvertrid).HasMaxLength(14);
        builder.Property(p => p.Dokcig).HasMaxLength(20);
        builder.Property(p => p.Dokcup).HasMaxLength(20);
        builder.Property(p => p.Bnkgrpid).HasMaxLength(14);
        builder.Property(p => p.Vertrkontaktid).HasMaxLength(14);
        builder.Property(p => p.Dokbarcodearchivierung).HasMaxLength(30);
        builder.Property(p => p.Doktokenarchivierung).HasMaxLength(50);
        builder.Property(p => p.Vertrid2).HasMaxLength(14);
        builder.Property(p => p.Bnkaltid).HasMaxLength(14);
        // The ten numbered Dokkunhrchkunid columns share the 14-character limit. Nothing loops
        // over them, so an eleventh column would need its own entity property and its own line
        // here.
        builder.Property(p => p.Dokkunhrchkunid1).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid2).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid3).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid4).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid5).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid6).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid7).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid8).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid9).HasMaxLength(14);
        builder.Property(p => p.Dokkunhrchkunid10).HasMaxLength(14);
        // Short code columns: Doktipodocumento and Dokcondizionipagamento are 4 wide, and
        // Dokdocumentkind and Dokdocumentproperty are 5.
        builder.Property(p => p.Doktipodocumento).HasMaxLength(4);
        builder.Property(p => p.Dokdocumentkind).HasMaxLength(5);
        builder.Property(p => p.Dokdocumentproperty).HasMaxLength(5);
        builder.Property(p => p.Doknumerobollo).HasMaxLength(14);
        builder.Property(p => p.Dokrup).HasMaxLength(50);
        builder.Property(p => p.Dokdec).HasMaxLength(50);
        builder.Property(p => p.Dokkodeausschr).HasMaxLength(50);
        builder.Property(p => p.Dokcondizionipagamento).HasMaxLength(4);
        builder.Property(p => p.Preisschlidmontage).HasMaxLength(14);
        builder.Property(p => p.Dokkunidsammellief).HasMaxLength(14);
        builder.Property(p => p.Dokvklfsidsammellief).HasMaxLength(14);
        // The widths here range from 7 for Dokcodicedestinario, through 20 for
        // Dokrifamministrazione, to 500 for Doklegdocidpdv.
        builder.Property(p => p.Dokcodicedestinario).HasMaxLength(7);
        builder.Property(p => p.Dokrifamministrazione).HasMaxLength(20);
        builder.Property(p => p.Doklegdocidpdv).HasMaxLength(500);
        builder.Property(p => p.Doklegdocbenid).HasMaxLength(14);
        builder.Property(p => p.Aufbetreff).HasMaxLength(100);
        builder.Property(p => p.Kunexporteurid).HasMaxLength(14);
        builder.Property(p => p.Liefexporteurid).HasMaxLength(14);
        builder.Property(p => p.Dokprotokollierungnummer).HasMaxLength(100);
        builder.Property(p => p.Prjid2).HasMaxLength(14);
        builder.Property(p => p.Aufverantwmitarbid).HasMaxLength(14);
        builder.Property(p => p.Aufaktmitarbid).HasMaxLength(14);
        // Aufstripeinvoiceid and Aufstripehostedinvoiceurl both get 500, while
        // Aufstripepaymentintentid below gets only 50.
        builder.Property(p => p.Aufstripeinvoiceid).HasMaxLength(500);
        builder.Property(p => p.Doktokenarchivierunger).HasMaxLength(50);
        builder.Property(p => p.Dokappinfotext).HasMaxLength(4000);
        builder.Property(p => p.Doklegdociddoc).HasMaxLength(15);
        builder.Property(p => p.Aufstripehostedinvoiceurl).HasMaxLength(500);
        builder.Property(p => p.Aufstripepaymentintentid).HasMaxLength(50);
        // Dokdiamantkey at 10 is the last mapped length. Any further string column of the view
        // gets no explicit length until a line is added here.
        builder.Property(p => p.Dokdiamantkey).HasMaxLength(10);
    }
}
