/*
 * Maps per-user property values to the BENUTZERPROPERTIES table. Each row links through three
 * one-way relationships to a user, a user group and a property definition, through the Char(14)
 * foreign keys BenID, BenGrpID and BenDefID.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.User.Configuration;

public class BenutzerPropertiesDbConfiguration : IEntityTypeConfiguration<BenutzerPropertiesDb>
{
    public void Configure(EntityTypeBuilder<BenutzerPropertiesDb> builder)
    {
        builder.ToTable("BENUTZERPROPERTIES");
        
        builder.HasKey(object (e) => e.ID);
        builder.Property(p => p.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BenPropID")
            .HasValueGenerator<RadixNewIdValueGenerator>();
        builder.Property(p => p.BenID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.BenGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
        builder.Property(p => p.BenDefID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.Wert).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BenPropWert");
        
        builder.Property(p => p.UpdateCnt).IsConcurrencyToken();

        builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        
        // Wert is stored in a Varchar2(4000) column, while WertLang sits in a separate Clob column
        // that can hold longer text.
        builder.Property(p => p.WertLang).HasColumnType("Clob").HasColumnName("BenPropWertLang");

        // Each HasOne/WithMany() pair declares no inverse collection, so the user, group and
        // definition entities get no navigation back to these rows.
        builder.HasOne(q => q.Benutzer)
            .WithMany()
            .HasForeignKey(q => q.BenID);

        builder.HasOne(q => q.Benutzergruppen)
            .WithMany()
            .HasForeignKey(q => q.BenGrpID);

        builder.HasOne(q => q.BenutzerDefProperties)
            .WithMany()
            .HasForeignKey(q => q.BenDefID);
    }
}
