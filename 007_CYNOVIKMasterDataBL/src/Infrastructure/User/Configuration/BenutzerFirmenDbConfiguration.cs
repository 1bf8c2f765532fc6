/*
 * Maps the user-to-company link entity to the BENUTZERFIRMEN table, giving it a generated
 * 14-character key and a one-way relationship to the user row it refers to.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class BenutzerFirmenDbConfiguration : IEntityTypeConfiguration<BenutzerFirmenDb>
{
    public void Configure(EntityTypeBuilder<BenutzerFirmenDb> builder)
    {
        builder.ToTable("BENUTZERFIRMEN");

        builder.HasKey(object (e) => e.ID);
        builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BenFirmaID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(p => p.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);

        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();

        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        
        // WithMany() with no argument gives the user entity no collection back to these rows;
        // BenID, declared Char(14), holds the foreign key.
        builder.HasOne(q => q.Benutzer)
            .WithMany()
            .HasForeignKey(q => q.BenID);
    }
}
