/*
 * Maps call classification rows onto the CALLKLASSIFIZIERUNGEN table for EF Core. Each row pairs a
 * CallID with a KlaID and a remark of up to 500 characters, and it carries the same generated key
 * and concurrency token as the other mappings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class CallKlassifizierungenDbConfiguration : IEntityTypeConfiguration<CallKlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<CallKlassifizierungenDb> builder)
    {
        builder.ToTable("CALLKLASSIFIZIERUNGEN");
        builder.HasKey(q => q.ID);
        builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("CallKlaID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.CallID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.KlaID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("CallKlaBemerkung");
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // Only KlaID gets a relationship. CallID stays a plain 14-character column with no
        // navigation declared here, so reaching the call needs a separate query or join.
        builder.HasOne<KlassifizierungenDb>(q2 => q2.Klassifizierungen).WithMany().HasForeignKey(q => q.KlaID);
    }
}
