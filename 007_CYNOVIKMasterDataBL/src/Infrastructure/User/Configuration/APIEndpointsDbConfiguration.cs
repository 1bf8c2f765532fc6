/*
 * Maps APIEndpointsDb onto the APIENDPOINTS table. The key uses the same generator and Char(14)
 * shape that the foreign key in APIENDPOINTRECHTE refers to. Name and Service become bounded
 * Varchar2 columns. The five verb properties are stored under APIEndpoint-prefixed columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration
{
    public class APIEndpointsDbConfiguration : IEntityTypeConfiguration<APIEndpointsDb>
    {
        public void Configure(EntityTypeBuilder<APIEndpointsDb> builder)
        {
            builder.ToTable("APIENDPOINTS");
            builder.HasKey(o => new { o.ID });
            // The column is named APIEndpointID, the same name the related table uses for its
            // foreign key property.
            builder.Property(o => o.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("APIEndpointID").HasValueGenerator<RadixNewIdValueGenerator>();
            // UpdateCnt is compared on save, so a stale copy fails with a concurrency exception
            // instead of overwriting newer data.
            builder.Property(o => o.UpdateCnt).IsConcurrencyToken();
            builder.Property(o => o.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.Name).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("APIEndpointName");
            builder.Property(o => o.Service).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("APIEndpointService");
            // These columns carry the APIEndpoint prefix, while the matching properties on the
            // related table use APIEndpointRecht. Renaming one side does not affect the other.
            builder.Property(o => o.Get).HasColumnName("APIEndpointGet");
            builder.Property(o => o.Post).HasColumnName("APIEndpointPost");
            builder.Property(o => o.Put).HasColumnName("APIEndpointPut");
            builder.Property(o => o.Patch).HasColumnName("APIEndpointPatch");
            builder.Property(o => o.Delete).HasColumnName("APIEndpointDelete");
        }
    }
}
