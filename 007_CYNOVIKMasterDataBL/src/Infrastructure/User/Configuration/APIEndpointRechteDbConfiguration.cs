/*
 * Maps APIEndpointRechteDb onto the APIENDPOINTRECHTE table for Entity Framework Core. Each row
 * gets a generated 14-character key and uses UpdateCnt for optimistic concurrency. Two foreign
 * keys tie the row to one Benutzergruppen entry and one APIEndpoints entry. The Get, Post, Put,
 * Patch and Delete properties are stored under APIEndpointRecht-prefixed columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration
{
    public class APIEndpointRechteDbConfiguration : IEntityTypeConfiguration<APIEndpointRechteDb>
    {
        public void Configure(EntityTypeBuilder<APIEndpointRechteDb> builder)
        {
            builder.ToTable("APIENDPOINTRECHTE");
            builder.HasKey(o => new { o.ID });
            // The key is filled by RadixNewIdValueGenerator when an entity is added. The
            // 14-character Char width must hold whatever that generator produces.
            builder.Property(o => o.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("APIEndpointRechtID").HasValueGenerator<RadixNewIdValueGenerator>();
            // EF adds the original UpdateCnt to the WHERE clause of updates and deletes. If
            // another writer changed the row, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException.
            builder.Property(o => o.UpdateCnt).IsConcurrencyToken();
            builder.Property(o => o.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.BenGrpID).HasColumnType("Char").HasMaxLength(14);
            // Same Char(14) shape as the APIEndpointID key configured for APIENDPOINTS, so the
            // foreign key below lines up with it.
            builder.Property(o => o.APIEndpointID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(o => o.Get).HasColumnName("APIEndpointRechtGet");
            builder.Property(o => o.Post).HasColumnName("APIEndpointRechtPost");
            builder.Property(o => o.Put).HasColumnName("APIEndpointRechtPut");
            builder.Property(o => o.Patch).HasColumnName("APIEndpointRechtPatch");
            builder.Property(o => o.Delete).HasColumnName("APIEndpointRechtDelete");

            // WithMany() without an argument declares no collection on the other side. Only this
            // entity can navigate the link.
            builder.HasOne(q => q.Benutzergruppen).WithMany().HasForeignKey(o => o.BenGrpID);
            builder.HasOne(q => q.APIEndpoints).WithMany().HasForeignKey(o => o.APIEndpointID);
        }
    }
}
