/*
 * Maps QualitaetsmerkmaleArtikelDb onto QUALITAETSMERKMALEARTIKEL, a row that links an article to
 * a quality feature and carries target values for it. Besides column names and Oracle types, it
 * declares three many-to-one links, reached through the Artikel, Qualitaetsmerkmale and
 * Klassifizierungen navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    public class QualitaetsmerkmaleArtikelDbConfiguration : IEntityTypeConfiguration<QualitaetsmerkmaleArtikelDb>
    {
        public void Configure(EntityTypeBuilder<QualitaetsmerkmaleArtikelDb> builder)
        {
            builder.ToTable("QUALITAETSMERKMALEARTIKEL");
            builder.HasKey(k => new { k.ID });

            builder.Property(p => p.ID).HasColumnName("QualMerkArtID").HasMaxLength(14).HasColumnType("Char");
            builder.Property(p => p.ID).HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(p => p.FirmaID).HasMaxLength(3).HasColumnType("Char");
            builder.Property(p => p.ArtID).HasMaxLength(14).HasColumnType("Char");
            builder.Property(p => p.QualMerkID).HasMaxLength(14).HasColumnType("Char");

            // The target is spread over several Soll columns. Only SollZeichen gets an explicit
            // length of 4000 and Varchar2; the others keep the provider's default type mapping for
            // their CLR types.
            builder.Property(p => p.SollVergleich).HasColumnName("QualMerkArtSollVergleich");
            builder.Property(p => p.SollZeichen).HasMaxLength(4000).HasColumnName("QualMerkArtSollZeichen").HasColumnType("Varchar2");
            builder.Property(p => p.SollZahlVon).HasColumnName("QualMerkArtSollZahlVon");
            builder.Property(p => p.SollZahlBis).HasColumnName("QualMerkArtSollZahlBis");
            builder.Property(p => p.SollLogisch).HasColumnName("QualMerkArtSollLogisch");
            builder.Property(p => p.Bemerkung).HasColumnName("QualMerkArtBemerkung").HasMaxLength(500).HasColumnType("Varchar2");

            builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
            builder.Property(p => p.CreateUser).HasMaxLength(14).HasColumnType("Char");
            builder.Property(p => p.UpdateUser).HasMaxLength(14).HasColumnType("Char");

            builder.Property(p => p.Pflicht).HasColumnName("QualMerkArtPflicht");

            builder.Property(p => p.KlaID).HasMaxLength(14).HasColumnType("Char");

            // Each relationship points one way only: WithMany() without a collection means the
            // principal types hold no back-reference. The foreign-key columns ArtID, QualMerkID
            // and KlaID are 14-character Char, the same shape as the generated IDs, and they store
            // the referenced keys.
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(f => f.ArtID);
            builder.HasOne(q => q.Qualitaetsmerkmale).WithMany().HasForeignKey(f => f.QualMerkID);
            builder.HasOne(q => q.Klassifizierungen).WithMany().HasForeignKey(f => f.KlaID);
           
        }
    }
}
