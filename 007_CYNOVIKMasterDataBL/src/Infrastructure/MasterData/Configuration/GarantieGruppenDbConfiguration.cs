/*
 * Maps GarantieGruppenDb onto the GARANTIEGRUPPEN table, naming each column with the GarGrp prefix
 * and fixing its Oracle type and length. No relationships are declared, so TxtID is stored only as
 * a 14-character Char column.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class GarantieGruppenDbConfiguration : IEntityTypeConfiguration<GarantieGruppenDb>
{
    public void Configure(EntityTypeBuilder<GarantieGruppenDb> builder)
    {
        builder.ToTable("GARANTIEGRUPPEN");
        builder.HasKey(q => q.ID);

        builder.Property(q => q.ID).HasColumnName("GarGrpID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // The code is a Char of length 6, so Oracle pads a shorter value such as "AB" with
        // trailing blanks to six characters.
        builder.Property(q => q.Kode).HasColumnName("GarGrpKode").HasColumnType("Char").HasMaxLength(6);
        builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);
        // Garantie, HerstellerAkt, LieferantAkt and GarantieTage get only a column name, so their
        // type follows the provider's default for each CLR type.
        builder.Property(q => q.Garantie).HasColumnName("GarGrpGarantie");
        builder.Property(q => q.HerstellerAkt).HasColumnName("GarGrpHerstellerAkt");
        builder.Property(q => q.LieferantAkt).HasColumnName("GarGrpLieferantAkt");
        builder.Property(q => q.Bemerkung).HasColumnName("GarGrpBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.Gesperrt).HasColumnName("GarGrpGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("GarGrpInAktiv");
        // Saves fail when the stored UpdateCnt no longer equals the value that was loaded.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.GarantieTage).HasColumnName("GarGrpGarantieTage");
    }
}
