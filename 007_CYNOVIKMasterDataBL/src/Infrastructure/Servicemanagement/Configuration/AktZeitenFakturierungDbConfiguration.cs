/*
 * Maps the AktZeitenFakturierungDb entity onto the AKTZEITENFAKTURIERUNG table for EF Core,
 * following the same pattern as the AKTZEITEN mapping. That pattern is a generated
 * fourteen-character key, AktZeitFakt-prefixed column names, an UpdateCnt concurrency token and
 * one-to-many links with no collection on the principal side. Each row references a row through
 * AktZeitID and, separately, another through AktID.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration {

    public class AktZeitenFakturierungDbConfiguration : IEntityTypeConfiguration<AktZeitenFakturierungDb> {

        public void Configure(EntityTypeBuilder<AktZeitenFakturierungDb> builder) {
             builder.ToTable("AKTZEITENFAKTURIERUNG");
             builder.HasKey(q => new { q.ID, });
             // The key column is AktZeitFaktID, and RadixNewIdValueGenerator supplies ID when an
             // entity is added with ID still at its default.
             builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnName("AktZeitFaktID");
             builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
             builder.Property(q => q.AktID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.AktZeitID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.SMFakArtID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.Dauer).HasColumnName("AktZeitFaktDauer");
             builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.BetragOW).HasColumnName("AktZeitFaktBetragOW");
             builder.Property(q => q.BetragHW).HasColumnName("AktZeitFaktBetragHW");
             builder.Property(q => q.Rabatt1).HasColumnName("AktZeitFaktRabatt1");
             builder.Property(q => q.Rabatt2).HasColumnName("AktZeitFaktRabatt2");
             builder.Property(q => q.Warenrabatt).HasColumnName("AktZeitFaktWarenrabatt");
             // This is the same optimistic check as in AKTZEITEN, so a stale UpdateCnt makes
             // SaveChanges throw instead of silently overwriting a newer row.
             builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
             builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.DauerEffektiv).HasColumnName("AktZeitFaktDauerEffektiv");
             builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.Fakturieren).HasColumnName("AktZeitFaktFakturieren");
             builder.Property(q => q.GesamtOW).HasColumnName("AktZeitFaktGesamtOW");
             builder.Property(q => q.GesamtHW).HasColumnName("AktZeitFaktGesamtHW");
             // MwStID and SmStID are stored as plain columns, with no navigation configured for
             // them.
             builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.SmStID).HasColumnType("Char").HasMaxLength(14);
             builder.Property(q => q.Position).HasColumnName("AktZeitFaktPosition");
             builder.Property(q => q.PreisEinheit).HasColumnName("AktZeitFaktPreisEinheit");
             builder.Property(q => q.EKPreisOW).HasColumnName("AktZeitFaktEKPreisOW");
             builder.Property(q => q.EKPreisHW).HasColumnName("AktZeitFaktEKPreisHW");
             builder.HasOne(x => x.Aktivitaeten).WithMany().HasForeignKey(q => q.AktID);
             // AktZeitID and AktID are independent foreign keys, so nothing in this mapping makes
             // a row's AktID agree with the AktID of the row its AktZeiten navigation points at.
             builder.HasOne(x => x.AktZeiten).WithMany().HasForeignKey(q => q.AktZeitID);
             builder.HasOne(x => x.SMFakturierArten).WithMany().HasForeignKey(q => q.SMFakArtID);
             builder.HasOne(x => x.Artikel).WithMany().HasForeignKey(q => q.ArtID);
             builder.HasOne(x => x.SMVertraege).WithMany().HasForeignKey(q => q.SMVertrID);
		}

	}
}
