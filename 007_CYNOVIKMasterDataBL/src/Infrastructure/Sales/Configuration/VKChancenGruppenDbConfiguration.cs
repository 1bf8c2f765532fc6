/*
 * Maps the VKChancenGruppenDb entity onto the VKCHANCENGRUPPEN table for Entity Framework Core.
 * Configure gives each property its VKChnGrp-prefixed column name and string type, generates the
 * key and treats UpdateCnt as a concurrency token. No relationships are declared.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class VKChancenGruppenDbConfiguration : IEntityTypeConfiguration<VKChancenGruppenDb>
{
    public void Configure(EntityTypeBuilder<VKChancenGruppenDb> builder)
    {
      builder.ToTable("VKCHANCENGRUPPEN");

      builder.HasKey(x => x.ID);

      // The Char(14) key is filled by RadixNewIdValueGenerator on add when left at its default;
      // Kode is a Char(10) column with no uniqueness rule configured here.
      builder.Property(x => x.ID).HasColumnName("VKChnGrpID")
      .HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
      builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
      builder.Property(x => x.Kode).HasColumnName("VKChnGrpKode").HasColumnType("Char").HasMaxLength(10);
      builder.Property(x => x.Bezeichnung1).HasColumnName("VKChnGrpBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
      builder.Property(x => x.Bezeichnung2).HasColumnName("VKChnGrpBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
      builder.Property(x => x.Bezeichnung3).HasColumnName("VKChnGrpBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
      builder.Property(x => x.Bemerkung).HasColumnName("VKChnGrpBemerkung").HasColumnType("Varchar2").HasMaxLength(4000);
      builder.Property(x => x.Gesperrt).HasColumnName("VKChnGrpGesperrt");
      builder.Property(x => x.Inaktiv).HasColumnName("VKChnGrpInAktiv");
      builder.Property(x => x.Reihenfolge).HasColumnName("VKChnGrpReihenfolge");
      // A stale original UpdateCnt makes SaveChanges fail with a concurrency exception instead of
      // overwriting another writer's change.
      builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
      builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
      builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
      // Farbe, Gesperrt, Inaktiv and Reihenfolge have no column type, so the provider maps them
      // from their CLR types.
      builder.Property(x => x.Farbe).HasColumnName("VKChnGrpFarbe");
    }
}
