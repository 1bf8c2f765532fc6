/*
 * Maps the VKChancenKlassifizierungenDb entity onto VKCHANCENKLASSIFIZIERUNGEN. Each row pairs a
 * VKChnID with a KlaID under its own generated 14-character key and concurrency token.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class VKChancenKlassifizierungenDbConfiguration : IEntityTypeConfiguration<VKChancenKlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<VKChancenKlassifizierungenDb> builder)
    {
      builder.ToTable("VKCHANCENKLASSIFIZIERUNGEN");

      builder.HasKey(x => x.ID);

      builder.Property(x => x.ID).HasColumnName("VKChnKlaID")
      .HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
      builder.Property(x => x.VKChnID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.KlaID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
      builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
      builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);

      // Only VKChnID is declared as a foreign key, to VKChancen, with no collection on that side;
      // KlaID stays a plain column here.
      builder.HasOne(q => q.VKChancen)
        .WithMany()
        .HasForeignKey(q => q.VKChnID);
    }
}
