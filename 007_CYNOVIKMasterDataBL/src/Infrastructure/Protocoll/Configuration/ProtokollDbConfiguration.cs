/*
 * Maps ProtokollDb onto the Protokoll table for EF Core. ProtID is the single-column key with
 * generated values, and the mapping sets fixed Char and bounded Varchar2 columns, a Clob for long
 * text, and UpdateCnt as an optimistic-concurrency token. ProtokollContext applies this
 * configuration in OnModelCreating.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Protocoll.Configuration;

public class ProtokollDbConfiguration : IEntityTypeConfiguration<ProtokollDb>
{
    public void Configure(EntityTypeBuilder<ProtokollDb> builder)
    {
        builder.ToTable("Protokoll");

        builder.HasKey(c => new { c.ID });

        // The ID property is stored in column ProtID. When an added entity still has a null ID, EF
        // calls RadixNewIdValueGenerator to fill it in.
        builder.Property(a => a.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ProtID").HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(a => a.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(a => a.Protdatumzeit);
        builder.Property(a => a.Benid).HasColumnType("Char").HasMaxLength(14);
        builder.Property(a => a.Protcomputername).HasColumnType("Varchar2").HasMaxLength(40);
        builder.Property(a => a.Protbefehl).HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(a => a.Protziel).HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(a => a.Prottext).HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(a => a.Protdauersek);
        builder.Property(a => a.Prottyp);
        builder.Property(a => a.Prottextlang).HasColumnType("Clob");
        // As a concurrency token, UpdateCnt's original value goes into the WHERE clause of updates
        // and deletes; if no row matches, SaveChanges throws DbUpdateConcurrencyException.
        builder.Property(a => a.UpdateCnt).IsConcurrencyToken();
        builder.Property(a => a.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(a => a.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    }
}
