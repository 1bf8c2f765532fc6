/*
 * Maps EKTransportgruendeDb onto the EKTRANSPORTGRUENDE table in the same way: it sets the key,
 * column names with the EKTransport prefix, Char and Varchar2 widths, and an UpdateCnt concurrency
 * token, and declares no relationships. EKSchablonenDbConfiguration points to this entity through
 * its EKTransportID foreign key.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration
{
    public class EKTransportgruendeDbConfiguration : IEntityTypeConfiguration<EKTransportgruendeDb>
    {
        public void Configure(EntityTypeBuilder<EKTransportgruendeDb> builder)
        {
            builder.ToTable("EKTRANSPORTGRUENDE");
            builder.HasKey(e => e.ID);

            // The key column EKTransportID matches the Char(14) foreign key on EKSCHABLONEN.
            // RadixNewIdValueGenerator supplies an ID when an added entity has none.
            builder.Property(p => p.ID).HasColumnType("Char").HasColumnName("EKTransportID").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Kode is only six characters wide here, against ten for template codes, and as a Char
            // column it is padded with blanks.
            builder.Property(p => p.Kode).HasColumnType("Char").HasColumnName("EKTransportKode").HasMaxLength(6);
            builder.Property(p => p.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Rechnung).HasColumnName("EKTransportRechnung");
            builder.Property(p => p.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Gesperrt).HasColumnName("EKTransportGesperrt");
            builder.Property(p => p.Inaktiv).HasColumnName("EKTransportInAktiv");
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // This is the same optimistic concurrency check as on the templates: a stale UpdateCnt
            // makes SaveChanges fail instead of overwriting the row.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.Bemerkung).HasColumnType("Varchar2").HasColumnName("EKTransportBemerkung").HasMaxLength(500);
            builder.Property(p => p.Vorgang).HasColumnName("EKTransportVorgang");
            builder.Property(p => p.Dreieck).HasColumnName("EKTransportDreieck");
            builder.Property(p => p.MeldungsZweck).HasColumnName("EKTransportMeldungsZweck");
            builder.Property(p => p.VorschlgGnDepot).HasColumnName("EKTransportVorschlgGnDepot");
        }
    }
}
