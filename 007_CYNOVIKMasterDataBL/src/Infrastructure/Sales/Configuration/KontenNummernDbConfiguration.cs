/*
 * Maps KontenNummernDb onto the KONTENNUMMERN table with KontoNum-prefixed column names, and links
 * each row to an account in KontenDb through KontoID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class KontenNummernDbConfiguration : IEntityTypeConfiguration<KontenNummernDb>
{
    public void Configure(EntityTypeBuilder<KontenNummernDb> builder)
    {
        builder.ToTable("KONTENNUMMERN");
        builder.HasKey(q => new {q.ID});
        // This uses the same key scheme as the account table: column KontoNumID, Char(14), filled
        // by RadixNewIdValueGenerator when an entity is added with its ID unset.
        builder.Property(b => b.ID).HasColumnName("KontoNumID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(b => b.KontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(b => b.BJahr).HasColumnName("KontoNumBJahr").HasColumnType("Char").HasMaxLength(8);
        builder.Property(b => b.Nummer).HasColumnName("KontoNumNummer").HasColumnType("Char").HasMaxLength(15);
        builder.Property(b => b.AnzVater).HasColumnName("KontoNumAnzVater");
        builder.Property(b => b.AnzKinder).HasColumnName("KontoNumAnzKinder");
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
        builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // The link is many-to-one with no inverse collection, so one account can have any number
        // of rows here. KontoID is Char(14) to match the KontenDb key.
        builder.HasOne<KontenDb>(q => q.Konten).WithMany().HasForeignKey(q => q.KontoID);
    }
}
