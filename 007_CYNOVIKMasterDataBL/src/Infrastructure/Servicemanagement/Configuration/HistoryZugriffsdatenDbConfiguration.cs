/*
 * Maps HistoryZugriffsdatenDb to the HISTORYZUGRIFFSDATEN table with a generated 14-character key,
 * an UpdateCnt concurrency token, Varchar2 text columns and several CHAR(14) reference columns. No
 * relationships are declared here, so BenID, KzdID, KunId and LiefID are stored as plain values
 * with no navigation properties.
 */
namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

public class HistoryZugriffsdatenDbConfiguration
    : IEntityTypeConfiguration<HistoryZugriffsdatenDb>
{
    public void Configure(EntityTypeBuilder<HistoryZugriffsdatenDb> builder)
    {
        builder.ToTable("HISTORYZUGRIFFSDATEN");

        builder.HasKey(l => l.ID);

        builder
            .Property(l => l.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("HistZugDatenID")
            .HasValueGenerator<RadixNewIdValueGenerator>();

        builder.Property(l => l.FirmaID).HasColumnType("Char").HasMaxLength(3);

        // When the row is saved, EF Core compares UpdateCnt with the value it loaded; a mismatch
        // affects zero rows and raises DbUpdateConcurrencyException.
        builder.Property(l => l.UpdateCnt).IsConcurrencyToken();

        builder.Property(l => l.CreateUser).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        builder
            .Property(l => l.DatumZeit)
            .HasColumnName("HistZugDatenDatumZeit");

        builder.Property(l => l.BenID).HasColumnType("Char").HasMaxLength(14);

        builder
            .Property(l => l.ComputerName)
            .HasColumnType("Varchar2")
            .HasMaxLength(40)
            .HasColumnName("HistZugDatenComputerName");

        // HistZugDatenProtText is mapped as Varchar2 with a length of 4000, the widest text column
        // in this table.
        builder
            .Property(l => l.ProtText)
            .HasColumnType("Varchar2")
            .HasMaxLength(4000)
            .HasColumnName("HistZugDatenProtText");

        builder.Property(l => l.Art).HasColumnName("HistZugDatenArt");

        // HistZugPwd has no HasColumnName, so its column is named after the property by
        // convention; at 400 characters it is ten times wider than ComputerName.
        builder
            .Property(l => l.HistZugPwd)
            .HasColumnType("Varchar2")
            .HasMaxLength(400);

        builder.Property(l => l.KzdID).HasColumnType("Char").HasMaxLength(14);

        // KunId ends in a lower-case d, unlike the ID spelling elsewhere, and with no
        // HasColumnName the column takes this exact spelling, which matters wherever identifiers
        // are quoted case-sensitively.
        builder.Property(l => l.KunId).HasColumnType("Char").HasMaxLength(14);

        builder.Property(l => l.LiefID).HasColumnType("Char").HasMaxLength(14);
    }
}
