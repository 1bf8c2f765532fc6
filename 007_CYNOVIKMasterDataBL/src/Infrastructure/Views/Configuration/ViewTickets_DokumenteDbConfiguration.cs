/*
 * Describes to Entity Framework Core how ViewTickets_DokumenteDb maps onto the
 * VIEWTICKETS_DOKUMENTE database object as a keyless type that is only read. Configure runs once
 * while the model is built, when this configuration is applied to the model builder. It sets the
 * source name, drops the key requirement, then attaches a maximum length to each listed string
 * property. Nothing is shared with the other configurations, and the order of the Property calls
 * has no effect on the result.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;



namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    /// <summary>
    /// Holds no state. EF Core calls Configure with a builder bound to this entity type, so every
    /// property lambda must name a member of ViewTickets_DokumenteDb or the code does not compile.
    /// </summary>
    public class ViewTickets_DokumenteDbConfiguration : IEntityTypeConfiguration<ViewTickets_DokumenteDb>
    {
        public void Configure(EntityTypeBuilder<ViewTickets_DokumenteDb> builder)
        {
            // HasNoKey makes the type keyless, so EF Core can query it but never tracks its
            // instances. SaveChanges cannot insert, update or delete rows through it. Two
            // identical rows come back as two separate objects instead of being merged by
            // identity.
            builder.ToTable("VIEWTICKETS_DOKUMENTE").HasNoKey();

            // Lengths are model metadata only. They shape column types in any schema EF Core
            // generates from this model, but values read back are neither cut nor checked against
            // them. Most columns here use 14, and a string property left out of this list keeps
            // the provider's default unbounded mapping.
            builder.Property(e => e.Tckid).HasMaxLength(14);
            builder.Property(e => e.Firmaid).HasMaxLength(3);
            builder.Property(e => e.Tckregid).HasMaxLength(14);
            builder.Property(e => e.Tckkjahr).HasMaxLength(8);
            builder.Property(e => e.Tcknummerzusatz).HasMaxLength(1);
            // Tckkey is one of several 4000-length columns, the widest in this mapping. If a
            // column is widened in the database, the number here has to follow, or generated
            // schema will stay narrower than the real data.
            builder.Property(e => e.Tckkey).HasMaxLength(4000);
            builder.Property(e => e.Dokid).HasMaxLength(14);
            builder.Property(e => e.Tckverantwmitarbid).HasMaxLength(14);
            builder.Property(e => e.Tckaktteamid).HasMaxLength(14);
            builder.Property(e => e.Tckaktmitarbid).HasMaxLength(14);
            builder.Property(e => e.Priorid).HasMaxLength(14);
            builder.Property(e => e.Smzustandid).HasMaxLength(14);
            builder.Property(e => e.Tckbeschreibung).HasMaxLength(200);
            builder.Property(e => e.Tckoutlooktermintext).HasMaxLength(200);
            builder.Property(e => e.Tcktechnischentext).HasMaxLength(4000);
            builder.Property(e => e.Tckkundentext).HasMaxLength(4000);
            builder.Property(e => e.Tckvatertckid).HasMaxLength(14);
            builder.Property(e => e.Smfakartid).HasMaxLength(14);
            builder.Property(e => e.Doknummer).HasMaxLength(25);
            builder.Property(e => e.Dokkjahr).HasMaxLength(8);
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
            builder.Property(e => e.Pspdetid).HasMaxLength(14);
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
            builder.Property(e => e.Lagerschabid).HasMaxLength(14);
            builder.Property(e => e.Vktransportid).HasMaxLength(14);
            builder.Property(e => e.Ektransportid).HasMaxLength(14);
            builder.Property(e => e.Mwstid).HasMaxLength(14);
            builder.Property(e => e.Lieferspesenmwstid).HasMaxLength(14);
            builder.Property(e => e.Verpackspesenmwstid).HasMaxLength(14);
            builder.Property(e => e.Bankspesenmwstid).HasMaxLength(14);
            builder.Property(e => e.Stempelspesenmwstid).HasMaxLength(14);
            builder.Property(e => e.Zahlungkontoid).HasMaxLength(14);
            builder.Property(e => e.Mitarbid).HasMaxLength(14);
            builder.Property(e => e.Vertrid).HasMaxLength(14);
            builder.Property(e => e.Versartid).HasMaxLength(14);
            builder.Property(e => e.Versmittelid).HasMaxLength(14);
            // Fraid1 to Fraid3 are three separate properties with the same length. Each needs its
            // own call, because EF Core configures properties one at a time.
            builder.Property(e => e.Fraid1).HasMaxLength(14);
            builder.Property(e => e.Fraid2).HasMaxLength(14);
            builder.Property(e => e.Fraid3).HasMaxLength(14);
            builder.Property(e => e.Liefbedid).HasMaxLength(14);
            builder.Property(e => e.Dokverpackart).HasMaxLength(4000);
            builder.Property(e => e.Dokgedrucktuser).HasMaxLength(14);
            builder.Property(e => e.Dokcig).HasMaxLength(20);
            builder.Property(e => e.Dokcup).HasMaxLength(20);
            builder.Property(e => e.Dokbemerkung).HasMaxLength(4000);
            builder.Property(e => e.Createuser).HasMaxLength(14);
            builder.Property(e => e.Updateuser).HasMaxLength(14);
            builder.Property(e => e.Callid).HasMaxLength(14);
            builder.Property(e => e.Tckplantermin).HasMaxLength(100);
            builder.Property(e => e.Tckoutlookterminbeschreibung).HasMaxLength(4000);
            builder.Property(e => e.Dokcodicedestinario).HasMaxLength(7);
            builder.Property(e => e.Tckprotokollierungnummer).HasMaxLength(100);
            builder.Property(e => e.Tckrifamministrazione).HasMaxLength(20);
            builder.Property(e => e.Prjid2).HasMaxLength(14);
            builder.Property(e => e.Kunexporteurid).HasMaxLength(14);
            builder.Property(e => e.Smvertrid).HasMaxLength(14);
            builder.Property(e => e.Smvertridsla).HasMaxLength(14);
            builder.Property(e => e.Eklfsid).HasMaxLength(14);
            builder.Property(e => e.Vklfsideingang).HasMaxLength(14);
            builder.Property(e => e.Tckzartid).HasMaxLength(14);
            // For example, a 12-character value in this column is still read back in full. The
            // length of 10 only affects the mapped column type.
            builder.Property(e => e.Dokdiamantkey).HasMaxLength(10);
        }
    }
}
