    /*
     * Maps the PackStueckTypenDb entity onto the PACKSTUECKTYPEN table, following the same pattern
     * as the other Sales configurations. It sets a generated 14-character key, column names with a
     * PackSt prefix, store types and lengths, and an UpdateCnt concurrency token, but no
     * relationships.
     */
    using JalraRo.Core.BL.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

    public class PackStueckTypenDbConfiguration : IEntityTypeConfiguration<PackStueckTypenDb>
    {
        public void Configure(EntityTypeBuilder<PackStueckTypenDb> builder)
        {
            builder.ToTable("PACKSTUECKTYPEN");
            builder.HasKey(PackStueckTypenDbColumns.ID);
            
            // The generator fills the ID only when an added entity still has the default key
            // value, so any generated value must fit 14 characters.
            builder.Property(PackStueckTypenDbColumns.ID).HasColumnName("PackStID").HasColumnType("Char").HasMaxLength(14)
                 .HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(PackStueckTypenDbColumns.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(PackStueckTypenDbColumns.Art).HasColumnName("PackStArt");
            builder.Property(PackStueckTypenDbColumns.Kode).HasColumnName("PackStKode").HasColumnType("Char").HasMaxLength(10);
            // TxtID keeps its conventional column name and gets no configured relationship here,
            // so EF Core does not treat it as a mapped foreign key.
            builder.Property(PackStueckTypenDbColumns.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(PackStueckTypenDbColumns.Bemerkung).HasColumnName("PackStBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(PackStueckTypenDbColumns.Gesperrt).HasColumnName("PackStGesperrt");
            builder.Property(PackStueckTypenDbColumns.Inaktiv).HasColumnName("PackStInAktiv");
            builder.Property(PackStueckTypenDbColumns.CreateUser).HasColumnType("Char").HasMaxLength(14);
            // A stale UpdateCnt makes the UPDATE match no row, so SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(PackStueckTypenDbColumns.UpdateCnt).IsConcurrencyToken();
            builder.Property(PackStueckTypenDbColumns.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(PackStueckTypenDbColumns.GewichtEinheit).HasColumnName("PackStGewichtEinheit");
            builder.Property(PackStueckTypenDbColumns.GewichtTara).HasColumnName("PackStGewichtTara");
        }
    }
