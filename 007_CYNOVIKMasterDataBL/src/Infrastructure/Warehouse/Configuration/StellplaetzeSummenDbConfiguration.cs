/*
 * Maps StellplaetzeSummenDb to the STELLPLAETZESUMMEN table. It sets a generated key in StplSumID,
 * 14-character Char columns for the identifier properties and StplSum-prefixed names for the other
 * values. It also makes UpdateCnt a concurrency token and sets up three many-to-one links, to
 * StellplaetzeDb, DepotsDb and SeriennummernDb.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{
    public class StellplaetzeSummenDbConfiguration : IEntityTypeConfiguration<StellplaetzeSummenDb>
    {
        public void Configure(EntityTypeBuilder<StellplaetzeSummenDb> builder)
        {
            builder.ToTable("STELLPLAETZESUMMEN");
            builder.HasKey(e => e.ID);
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("StplSumID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // StplID has the same Char(14) shape as the StplID key of StellplaetzeDb, which
            // matches the foreign key configured below.
            builder.Property(e => e.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.DepotID).HasColumnType("Char").HasMaxLength(14);
            // ArtID, ArtMatrixID and MassID are sized like the foreign keys, but no relationship
            // is configured for them here.
            builder.Property(e => e.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Snid).HasColumnType("Char").HasMaxLength(14);
            // Menge maps to StplSumMenge, and its store type is taken from the property's CLR
            // type.
            builder.Property(e => e.Menge).HasColumnName("StplSumMenge");
            builder.Property(e => e.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.Eingangsdatum).HasColumnName("StplSumEingangsdatum");
            builder.Property(e => e.Gesperrt).HasColumnName("StplSumGesperrt");
            builder.Property(e => e.SperrGrund).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("StplSumSperrGrund");
            builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("StplSumBemerkung");
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken();
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // All three links use WithMany() with no argument, so none of the principal types gets
            // a collection of these rows.
            builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze)
                .WithMany()
                .HasForeignKey(q => q.StplID);

            builder.HasOne<DepotsDb>(q => q.Depots)
                .WithMany()
                .HasForeignKey(q => q.DepotID);

            builder.HasOne<SeriennummernDb>(q => q.Seriennummern)
                .WithMany()
                .HasForeignKey(q => q.Snid);
        }
    }
}
