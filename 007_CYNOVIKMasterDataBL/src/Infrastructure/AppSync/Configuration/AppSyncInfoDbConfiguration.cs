using JalraRo.Core.BL.EntityFrameworkCore;
using Devart.Data.Oracle;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.AppSync.Configuration
{
    /// <summary>
    /// Maps AppSyncInfoDb to the APPSYNCINFO table. Most columns carry the "AppSyncInfo" prefix,
    /// built from nameof so a property rename also renames the column.
    /// </summary>
    public class AppSyncInfoDbConfiguration : IEntityTypeConfiguration<AppSyncInfoDb>
    {
        public void Configure(EntityTypeBuilder<AppSyncInfoDb> builder)
        {
            builder.ToTable("APPSYNCINFO");

            builder.HasKey(k => k.ID);

            // ID is a fixed-width CHAR(14) key filled by RadixNewIdValueGenerator when a new row
            // is added, so callers need not set it.
            builder.Property(p => p.ID)
                .HasColumnType(OracleDbType.Char.ToString())
                .HasMaxLength(14)
                .HasColumnName($"AppSyncInfo{nameof(AppSyncInfoDb.ID)}")
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // No column name is given here, so FirmaID keeps the property name without the prefix
            // and must match the unprefixed column.
            builder.Property(p => p.FirmaID)
                  .HasColumnType(OracleDbType.Char.ToString())
                  .HasMaxLength(3);

            builder.Property(p => p.DeviceID)
                  .HasColumnType(OracleDbType.Varchar2.ToString())
                  .HasMaxLength(100)
                  .HasColumnName($"AppSyncInfo{nameof(AppSyncInfoDb.DeviceID)}");

            builder.Property(p => p.Type)
                .HasColumnType(OracleDbType.Varchar2.ToString())
                .HasMaxLength(200)
                .HasColumnName($"AppSyncInfo{nameof(AppSyncInfoDb.Type)}");

            //ORACLE - Value are store in UTC, on e-evolution use Local Time - We decided to not convert property because:
            //1. MasterData is used by other place than e-evolution
            //2. Some test use dummy date (ex: 1900-01-01) and can generate exception
            //3. UI - UTC to Local Time can be managed by serialization
            //4. Low impact - Use only for AppSync
            builder.Property(p => p.Date)
                .HasColumnName($"AppSyncInfo{nameof(AppSyncInfoDb.Date)}");

            // UpdateCnt is sent in the WHERE clause of updates and deletes. If another writer
            // changed it first, no row matches and EF Core raises a concurrency exception.
            builder.Property(p => p.UpdateCnt)
                .IsConcurrencyToken();

            // CreateUser and UpdateUser use CHAR(14), the same width as the generated IDs.
            builder.Property(p => p.CreateUser)
                .HasColumnType(OracleDbType.Char.ToString())
                .HasMaxLength(14);

            builder.Property(p => p.UpdateUser)
                .HasColumnType(OracleDbType.Char.ToString())
                .HasMaxLength(14);

        }
    }
}
