/*
 * Maps ViewTickets_WsDb onto VIEWTICKETS_WS as a keyless type that EF Core only reads, then gives
 * each listed string property a maximum length. Configure runs once during model building and
 * keeps no state.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;



namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    public class ViewTickets_WsDbConfiguration : IEntityTypeConfiguration<ViewTickets_WsDb>
    {
        public void Configure(EntityTypeBuilder<ViewTickets_WsDb> builder)
        {
            // Without a key, EF Core returns these rows untracked and never writes them back, so
            // duplicate rows stay separate objects.
            builder.ToTable("VIEWTICKETS_WS").HasNoKey();

            builder.Property(e => e.Tckid).HasMaxLength(14);
            builder.Property(e => e.Tckkey).HasMaxLength(4000);
            builder.Property(e => e.Tckkjahr).HasMaxLength(8);
            builder.Property(e => e.Tcknummerzusatz).HasMaxLength(1);
            builder.Property(e => e.Dokid).HasMaxLength(14);
            builder.Property(e => e.Priorid).HasMaxLength(14);
            builder.Property(e => e.Smzustandid).HasMaxLength(14);
            builder.Property(e => e.Tckbeschreibung).HasMaxLength(200);
            builder.Property(e => e.Tcktechnischentext).HasMaxLength(4000);
            builder.Property(e => e.Tckkundentext).HasMaxLength(4000);
            builder.Property(e => e.Kunid).HasMaxLength(14);
            builder.Property(e => e.Kunrechntraegerid).HasMaxLength(14);
            builder.Property(e => e.Kzusadrid).HasMaxLength(14);
            builder.Property(e => e.Address_Complete).HasMaxLength(4000);
            builder.Property(e => e.Kund_Adress).HasMaxLength(4000);
            builder.Property(e => e.Kundzusatz_Adress).HasMaxLength(4000);
            // Kontakt_Adress takes 601, unlike the 4000 of the other address columns. The number
            // is only metadata and does not truncate longer values read back.
            builder.Property(e => e.Kontakt_Adress).HasMaxLength(601);
        }
    }
}
