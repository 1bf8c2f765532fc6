/*
 * Maps the VKChancenKlassifizierungenDb entity onto the VKCHANCENKLASSIFIZIERUNGEN table for
 * Entity Framework Core. It fixes the key, the column types and widths, and a link from KlaID to a
 * KlassifizierungenDb row.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class VKChancenKlassifizierungenDbConfiguration : IEntityTypeConfiguration<VKChancenKlassifizierungenDb>
    {
        public void Configure(EntityTypeBuilder<VKChancenKlassifizierungenDb> builder)
        {
            builder.ToTable("VKCHANCENKLASSIFIZIERUNGEN");
            builder.HasKey(q => q.ID);
            // When EF Core adds an entity whose ID is still unset, the generator fills it in, so
            // callers need not supply one. The value is stored in column VKChnKlaID.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VKChnKlaID").HasValueGenerator<RadixNewIdValueGenerator>();
            builder.Property(q => q.VKChnID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // WithMany() has no collection, so KlassifizierungenDb has no navigation back to these
            // rows.
            builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
        }
    }
}
