/*
 * Maps ArtikelEtikettenDb onto table ARTIKELETIKETTEN for Entity Framework Core, which calls
 * Configure while it builds the model. It sets the key, column names, types and lengths, marks
 * UpdateCnt as the optimistic-concurrency check and links seven foreign-key columns to their
 * principal entities. Properties not renamed here keep their property name as column name by
 * convention.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    public class ArtikelEtikettenDbConfiguration : IEntityTypeConfiguration<ArtikelEtikettenDb>
    {
        public void Configure(EntityTypeBuilder<ArtikelEtikettenDb> builder)
        {
            builder.ToTable("ARTIKELETIKETTEN");

            builder.HasKey(c => new { c.ID });

            // The key is stored in ArtEtikID as Char of length 14, and EF Core runs
            // RadixNewIdValueGenerator when an entity is added with ID still at its default, so
            // callers need not set it.
            builder.Property(b => b.ID)
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasColumnName("ArtEtikID")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);

            builder.Property(b => b.DepotID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.ArtID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.Herkunft).HasColumnName("ArtEtikHerkunft");

            builder.Property(b => b.Menge).HasColumnName("ArtEtikMenge");

            builder.Property(b => b.MassID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.Anzahl).HasColumnName("ArtEtikAnzahl");

            builder.Property(b => b.LagerBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.BestBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.RepKode).HasColumnType("Char").HasMaxLength(30).HasColumnName("ArtEtikRepKode");

            // EF puts the original UpdateCnt into the WHERE clause of every UPDATE and DELETE: a
            // row read with 5 that another save has since moved to 6 matches nothing, and
            // SaveChanges throws DbUpdateConcurrencyException. EF does not change the value
            // itself.
            builder.Property(b => b.UpdateCnt).IsConcurrencyToken();

            builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.Snid).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.SprID).HasColumnType("Char").HasMaxLength(3);

            builder.Property(b => b.LiefID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.KunID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.EttenAnzahl).HasColumnName("ArtEtikettenAnzahl");

            builder.Property(b => b.Bemerkung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ArtEtikBemerkung");

            builder.Property(b => b.AufBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.EKLfsBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.EKRecBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(b => b.Filter).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("ArtEtikFilter");

            builder.Property(b => b.MassIDVPK).HasColumnType("Char").HasMaxLength(14);

            // WithMany() without an argument gives one-to-many links with no collection on the
            // principal side; ID columns such as BestBewID, AufBewID or KunID get no relationship
            // and stay plain columns.
            builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // MassID and MassIDVPK both reference Masseinheiten, so each needs its own navigation
            // and foreign key for EF to keep the two links apart.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            builder.HasOne(q => q.LagerBewegungen).WithMany().HasForeignKey(q => q.LagerBewID);
            builder.HasOne(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
            builder.HasOne(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
            builder.HasOne(q => q.Masseinheiten_MassIDVPK).WithMany().HasForeignKey(q => q.MassIDVPK);
        }
    }
}
