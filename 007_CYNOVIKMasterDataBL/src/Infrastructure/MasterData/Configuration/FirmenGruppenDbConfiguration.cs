/*
 * Maps the company-group entity FirmenGruppenDb onto the FIRMENGRUPPEN table, giving each property
 * its column name and its Oracle column type and length. EF Core runs Configure once while it
 * builds the model, so these settings shape every query and save of this entity.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class FirmenGruppenDbConfiguration : IEntityTypeConfiguration<FirmenGruppenDb>
{
    public void Configure(EntityTypeBuilder<FirmenGruppenDb> builder)
    {
        builder.ToTable("FIRMENGRUPPEN");
        builder.HasKey(q => q.ID);

        // The key is a fixed-length 14-character Char column. When an entity is added without an
        // ID, RadixNewIdValueGenerator supplies the value on the client.
        builder.Property(q => q.ID).HasColumnName("FirmenGrpID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // Properties without HasColumnName, such as FirmaID, map to a column named after the
        // property.
        builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(q => q.Kode).HasColumnName("FirmenGrpKode").HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Bezeichnung1).HasColumnName("FirmenGrpBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.Bezeichnung2).HasColumnName("FirmenGrpBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.Bezeichnung3).HasColumnName("FirmenGrpBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(q => q.Bemerkung).HasColumnName("FirmenGrpBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(q => q.Gesperrt).HasColumnName("FirmenGrpGesperrt");
        builder.Property(q => q.Inaktiv).HasColumnName("FirmenGrpInAktiv");
        // EF Core adds the loaded UpdateCnt to the WHERE clause of updates and deletes. If another
        // writer has changed the row, no row matches and the save fails with a concurrency
        // exception.
        builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
        builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
    }
}
