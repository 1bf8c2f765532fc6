/*
 * Maps MitarbSpesenBewKlassDb onto MITARBSPESENBEWKLASS: a generated 14-character key, Char
 * columns for the referenced IDs, an optimistic concurrency token, and one-way many-to-one links
 * to a MitarbSpesenBewegungenDb row via MaSpBewID and a KlassifizierungenDb row via KlaID.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
  // Konfiguration für MITARBSPESENBEWKLASS
  public class MitarbSpesenBewKlassDbConfiguration : IEntityTypeConfiguration<MitarbSpesenBewKlassDb>
  {
    public void Configure(EntityTypeBuilder<MitarbSpesenBewKlassDb> builder)
    {
      builder.ToTable("MITARBSPESENBEWKLASS");

      builder.HasKey(t => t.ID);      
      // The key column is MaSpBewKlaID, not ID; when a new entity is added without a key, EF takes
      // the value from RadixNewIdValueGenerator, and it must fit the 14-character Char column.
      builder.Property(x => x.ID)
        .HasColumnName("MaSpBewKlaID")
        .HasValueGenerator<RadixNewIdValueGenerator>()
        .HasColumnType("Char")
        .HasMaxLength(14);      
      builder.Property(t => t.MaSpBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KlaID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
      // UpdateCnt's loaded value is put into the WHERE clause of every UPDATE and DELETE, so a row
      // changed elsewhere in the meantime makes SaveChanges throw DbUpdateConcurrencyException.
      builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
      builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);

      // Foreign Keys (nur für Referenzintegrität/EF-Navigation)            
      builder.HasOne<MitarbSpesenBewegungenDb>(nav => nav.MitarbSpesenBewegungen)
        .WithMany()
        .HasForeignKey(fk => fk.MaSpBewID);

      builder.HasOne<KlassifizierungenDb>(nav => nav.Klassifizierungen)
        .WithMany()
        .HasForeignKey(fk => fk.KlaID);      
    }
  }
}
