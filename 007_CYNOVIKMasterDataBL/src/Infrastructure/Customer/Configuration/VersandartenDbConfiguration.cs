/*
 * Maps the VersandartenDb entity onto the VERSANDARTEN table. Configure sets a generated
 * 14-character key, column types, lengths and names, and makes UpdateCnt an optimistic concurrency
 * token. No relationships are declared here.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration;

public class VersandartenDbConfiguration : IEntityTypeConfiguration<VersandartenDb>
{
    public void Configure(EntityTypeBuilder<VersandartenDb> builder)
    {
        builder.ToTable("VERSANDARTEN");

        // VersArtID is generated by RadixNewIdValueGenerator when an entity is added with a
        // default ID.
        builder.HasKey(x => x.ID);

        // ID Fields
        builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VersArtID").HasValueGenerator<RadixNewIdValueGenerator>();
        // TxtID has no navigation in this method and is mapped as a plain 14-character column.
        builder.Property(x => x.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // Natural Keys
        builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(6).HasColumnName("VersArtKode");

        // Concurrency
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken();
        // Together with the UpdateCnt token above, these columns make a stale update fail with
        // DbUpdateConcurrencyException rather than overwrite newer data.
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);

        // Properties
        builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VersArtBemerkung");
        builder.Property(x => x.Gesperrt).HasColumnName("VersArtGesperrt");
        builder.Property(x => x.Inaktiv).HasColumnName("VersArtInAktiv");
        
        // Lieferbedingung holds exactly one character.
        builder.Property(x => x.Lieferbedingung).HasColumnType("Char").HasMaxLength(1).HasColumnName("VersArtLieferbedingung");
    }
}
