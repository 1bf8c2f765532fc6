/*
 * Maps AppSyncDataDb to the APPSYNCDATA table with Oracle column types and gives several
 * properties AppSyncData-prefixed column names. Properties not configured here, such as the three
 * audit dates, follow the EF Core convention of a column named after the property.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync.Configuration;

public class AppSyncDataDbConfiguration : IEntityTypeConfiguration<AppSyncDataDb>
{
    public void Configure(EntityTypeBuilder<AppSyncDataDb> builder)
    {
        builder.ToTable("APPSYNCDATA");
        builder.HasKey(m => new { m.ID });
        // RadixNewIdValueGenerator produces the 14-character key on the client when an entity is
        // added without one.
        builder.Property(m => m.ID).HasColumnType("Char").HasColumnName("AppSyncDataID").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(m => m.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(m => m.FkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.DeviceID).HasColumnName("AppSyncDataDeviceID").HasColumnType("Varchar2").HasMaxLength(100);
        builder.Property(m => m.Type).HasColumnName("AppSyncDataType").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(m => m.BlockNumber).HasColumnName("AppSyncDataBlockNumber");
        // As a concurrency token, the loaded UpdateCnt is compared in each UPDATE and DELETE. If
        // another writer has changed it, no row matches and EF Core throws
        // DbUpdateConcurrencyException.
        builder.Property(m => m.UpdateCnt).IsConcurrencyToken();
        builder.Property(m => m.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(m => m.FKIDAdditional).HasColumnType("Varchar2").HasMaxLength(200);
    }
}
