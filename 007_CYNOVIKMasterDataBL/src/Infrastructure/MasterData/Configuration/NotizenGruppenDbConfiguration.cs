/*
 * Maps NotizenGruppenDb onto the NOTIZENGRUPPEN table, the target of the group reference that
 * NotizenDb configures. It follows the same pattern: a generated Char(14) key, a 3-character
 * FirmaID, an UpdateCnt concurrency token and Char(14) audit users. It also maps a code, three
 * descriptions, a remark, two flags and an icon.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class NotizenGruppenDbConfiguration : IEntityTypeConfiguration<NotizenGruppenDb>
{
    public void Configure(EntityTypeBuilder<NotizenGruppenDb> builder)
    {
        builder.ToTable("NOTIZENGRUPPEN");
        builder.HasKey(entity => entity.ID);

        // The key column is named Ntzgrpid, the same name NotizenDb uses for its foreign-key
        // column. RadixNewIdValueGenerator fills it for new rows whose ID is still at its default.
        builder.Property(entity => entity.ID)
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasColumnName("Ntzgrpid")
            .HasValueGenerator(typeof(RadixNewIdValueGenerator));
        builder.Property(entity => entity.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Kode is limited to 10 characters and each Bezeichnung column to 50.
        builder.Property(entity => entity.Kode)
            .HasColumnType("Varchar2")
            .HasMaxLength(10)
            .HasColumnName("NtzGrpKode");
        builder.Property(entity => entity.Bezeichnung1)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("NtzGrpBezeichnung1");
        builder.Property(entity => entity.Bezeichnung2)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("NtzGrpBezeichnung2");
        builder.Property(entity => entity.Bezeichnung3)
            .HasColumnType("Varchar2")
            .HasMaxLength(50)
            .HasColumnName("NtzGrpBezeichnung3");

        builder.Property(entity => entity.Bemerkung)
            .HasColumnType("Varchar2")
            .HasMaxLength(500)
            .HasColumnName("NtzGrpbemerkung");

        // Gesperrt and Inaktiv are given no column type, so the provider derives it from their CLR
        // type.
        builder.Property(entity => entity.Gesperrt)
            .HasColumnName("NtzGrpgesperrt");
        builder.Property(entity => entity.Inaktiv)
            .HasColumnName("NtzGrpinaktiv");
        // As in NotizenDb, saving a group whose loaded UpdateCnt no longer matches the stored row
        // makes SaveChanges throw instead of overwriting.
        builder.Property(entity => entity.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(entity => entity.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(entity => entity.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Icon holds binary data in a Blob column, with no length limit configured.
        builder.Property(entity => entity.Icon)
            .HasColumnType("Blob")
            .HasColumnName("NtzGrpicon");
    }
}
