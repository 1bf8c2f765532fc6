/*
 * Maps VersionenDb onto the Oracle table VERSIONEN, keyed by the project code, with every column
 * keeping its property name.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class VersionenDbConfiguration : IEntityTypeConfiguration<VersionenDb>
{
    public void Configure(EntityTypeBuilder<VersionenDb> builder)
    {
        builder.ToTable("VERSIONEN");

        // Projekt is a natural key with no value generator, so callers must set it before adding a
        // row. Two tracked entities cannot share the same Projekt.
        builder.HasKey(q => q.Projekt);

        builder.Property(q => q.Projekt).HasColumnType("Char").HasMaxLength(10);
        builder.Property(q => q.Version).HasColumnType("Char").HasMaxLength(6);
        builder.Property(q => q.OldVersion).HasColumnType("Char").HasMaxLength(6);
        // No concurrency token is configured, so concurrent updates to the same row go undetected.
        builder.Property(q => q.WorkUser).HasColumnType("Varchar2").HasMaxLength(200);
    }
}
