/*
 * Maps the VersandmittelDb entity onto the VERSANDMITTEL table, following the same pattern as the
 * shipping-type mapping. It uses a generated 14-character Char key, a 6-character code, a
 * 500-character remark and an UpdateCnt concurrency token. No relationships are declared here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class VersandmittelDbConfiguration : IEntityTypeConfiguration<VersandmittelDb>
{
    public void Configure(EntityTypeBuilder<VersandmittelDb> builder)
    {
        builder.ToTable("VERSANDMITTEL");

        // VersMittelID is produced by RadixNewIdValueGenerator on Add whenever ID is still at its
        // default value.
        builder.HasKey(x => x.ID);

        // ID Fields
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VersMittelID").HasValueGenerator<RadixNewIdValueGenerator>();
        // TxtID has no relationship in this method and stays a plain column.
        builder.Property(x => x.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Natural Keys
        builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(6).HasColumnName("VersMittelKode");

        // Concurrency
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        // UpdateCnt above is checked in the WHERE clause of each update and delete, so a row
        // changed in the meantime makes SaveChanges throw DbUpdateConcurrencyException.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // Properties
        builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VersMittelBemerkung");
        builder.Property(x => x.Gesperrt).HasColumnName("VersMittelGesperrt");
        builder.Property(x => x.Inaktiv).HasColumnName("VersMittelInAktiv");
        // Befoerderung and FraechterZulaessig get only column names, so their store types follow
        // the provider's default for their CLR types.
        builder.Property(x => x.Befoerderung).HasColumnName("VersMittelBefoerderung");
        builder.Property(x => x.FraechterZulaessig).HasColumnName("VersMittelFraechterZulaessig");
    }
}
