/*
 * Maps MitarbSpesenBewKoReDb onto MITARBSPESENBEWKORE, rows that each hang off one
 * MitarbSpesenBewegungenDb row through MaSpBewID and carry account, cost type, cost level and
 * currency references plus rates, two amounts, a position and a share. Configure sets the table
 * and generated key first, then column names and types, then the relationships. Every relationship
 * is one-way: WithMany() without an argument leaves the referenced type with no collection of
 * these rows.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
  // Konfiguration für MITARBSPESENBEWKORE
  public class MitarbSpesenBewKoReDbConfiguration : IEntityTypeConfiguration<MitarbSpesenBewKoReDb>
  {
    public void Configure(EntityTypeBuilder<MitarbSpesenBewKoReDb> builder)
    {
      builder.ToTable("MITARBSPESENBEWKORE");

      builder.HasKey(t => t.ID);
      // Same key pattern as the other spending tables: column MaSpBewKoReID, value from
      // RadixNewIdValueGenerator when none is set, 14 Char characters.
      builder.Property(x => x.ID)
        .HasColumnName("MaSpBewKoReID")
        .HasValueGenerator<RadixNewIdValueGenerator>()
        .HasColumnType("Char")
        .HasMaxLength(14);
      // FirmaID is three characters wide, while every other reference column here is fourteen.
      builder.Property(t => t.FirmaID).HasColumnType("Char").HasMaxLength(3);
      builder.Property(t => t.MaSpBewID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KontoID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KoaID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.KoeID).HasColumnType("Char").HasMaxLength(14);
      // ZktrID is mapped only as a Char column; no navigation or foreign key is declared for it
      // below.
      builder.Property(t => t.ZktrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.WaehrID).HasColumnType("Char").HasMaxLength(14);
      // The rate, amount, position and share properties get the MaSpBewKoRe prefix in their column
      // names; the ID columns are not renamed here.
      builder.Property(t => t.KursDivi).HasColumnName("MaSpBewKoReKursDivi");
      builder.Property(t => t.KursMulti).HasColumnName("MaSpBewKoReKursMulti");
      builder.Property(t => t.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.BetragOW).HasColumnName("MaSpBewKoReBetragOW");
      builder.Property(t => t.BetragHW).HasColumnName("MaSpBewKoReBetragHW");
      builder.Property(t => t.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(t => t.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      // Optimistic concurrency: an update whose loaded UpdateCnt no longer matches the row affects
      // nothing and SaveChanges throws.
      builder.Property(t => t.UpdateCnt).IsConcurrencyToken();
      builder.Property(t => t.Position).HasColumnName("MaSpBewKoRePosition");
      builder.Property(t => t.Anteil).HasColumnName("MaSpBewKoReAnteil");

      // Foreign Keys (nur für Referenzintegrität/EF-Navigation)
      builder.HasOne<MitarbSpesenBewegungenDb>(nav => nav.MitarbSpesenBewegungen)
        .WithMany()
        .HasForeignKey(fk => fk.MaSpBewID);

      builder.HasOne<KontenDb>(nav => nav.Konten)
        .WithMany()
        .HasForeignKey(fk => fk.KontoID);

      builder.HasOne<KostenartenDb>(nav => nav.Kostenarten)
        .WithMany()
        .HasForeignKey(fk => fk.KoaID);

      builder.HasOne<KostenebenenDb>(nav => nav.Kostenebenen)
        .WithMany()
        .HasForeignKey(fk => fk.KoeID);

      // Two navigations reach WaehrungenDb; each names its own foreign key, WaehrID or
      // HauptWaehrID, so EF builds two separate relationships instead of trying to pair them by
      // convention.
      builder.HasOne<WaehrungenDb>(nav => nav.Waehrungen)
        .WithMany()
        .HasForeignKey(fk => fk.WaehrID);

      builder.HasOne<WaehrungenDb>(nav => nav.Waehrungen_HauptWaehrID)
        .WithMany()
        .HasForeignKey(fk => fk.HauptWaehrID);
    }
  }
}
