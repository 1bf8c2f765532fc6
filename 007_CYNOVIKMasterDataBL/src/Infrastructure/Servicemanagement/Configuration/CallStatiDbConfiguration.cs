/*
 * Maps the CallStatiDb entity onto the CALLSTATI table for Entity Framework Core when this
 * configuration is applied to a model builder. It sets a generated 14-character text key and
 * renames most properties to columns with a CallStatus prefix. It also sets text widths, stores
 * Icon as a Blob and makes UpdateCnt an optimistic-concurrency check.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

public class CallStatiDbConfiguration : IEntityTypeConfiguration<CallStatiDb>
{
    public void Configure(EntityTypeBuilder<CallStatiDb> builder)
    {
        builder.ToTable("CALLSTATI");
        // ID is the primary key. When a new entity is added with ID still at its default value, EF
        // Core asks RadixNewIdValueGenerator for the value, and that value must fit the
        // 14-character column.
        builder.HasKey(k => k.ID);
        builder.Property(p => p.ID)
            .HasColumnType("Char")
            .HasColumnName("CallStatusID")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Properties without HasColumnName, such as FirmaID here and CreateUser below, keep their
        // property name as the column name by EF Core convention.
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.Kode).HasColumnName("CallStatusKode").HasColumnType("Char").HasMaxLength(10);
        builder.Property(p => p.Bezeichnung1).HasColumnName("CallStatusBezeichnung1").HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(p => p.Bezeichnung2).HasColumnName("CallStatusBezeichnung2").HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(p => p.Bezeichnung3).HasColumnName("CallStatusBezeichnung3").HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(p => p.Folge).HasColumnName("CallStatusFolge");
        builder.Property(p => p.Farbe).HasColumnName("CallStatusFarbe");
        builder.Property(p => p.Icon).HasColumnName("CallStatusIcon").HasColumnType("Blob");
        builder.Property(p => p.Bemerkung).HasColumnName("CallStatusBemerkung").HasColumnType("Varchar2")
            .HasMaxLength(500);
        builder.Property(p => p.Gesperrt).HasColumnName("CallStatusGesperrt");
        builder.Property(p => p.Inaktiv).HasColumnName("CallStatusInAktiv");
        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        // EF Core sends the original UpdateCnt in the WHERE clause of each UPDATE and DELETE. If
        // another writer changed the row, nothing matches and SaveChanges throws
        // DbUpdateConcurrencyException. This mapping does not change the value itself.
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();
    }
}
