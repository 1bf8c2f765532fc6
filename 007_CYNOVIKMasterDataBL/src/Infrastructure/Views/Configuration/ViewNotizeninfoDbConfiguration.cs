/*
 * Maps the VIEWNOTIZENINFO view onto the keyless ViewNotizeninfoDb entity, which EF Core only
 * reads, and sets maximum lengths for its string properties.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewNotizeninfoDbConfiguration : IEntityTypeConfiguration<ViewNotizeninfoDb>
{
    public void Configure(EntityTypeBuilder<ViewNotizeninfoDb> builder)
    {
        builder.ToTable("VIEWNOTIZENINFO")
               .HasNoKey(); // Since this is a view

        // Basic property configurations
        builder.Property(e => e.Notizid).HasMaxLength(14);
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        // Parentid is 14 like the other id properties, while Parenttype is a 30-character text.
        builder.Property(e => e.Parentid).HasMaxLength(14);
        builder.Property(e => e.Parenttype).HasMaxLength(30);
        builder.Property(e => e.Mitarbid).HasMaxLength(14);
        builder.Property(e => e.Notizbetreff).HasMaxLength(100);
        // Notiztext allows 4000 characters, against 100 for Notizbetreff.
        builder.Property(e => e.Notiztext).HasMaxLength(4000);
        builder.Property(e => e.Ntzgrpid).HasMaxLength(14);
        // Angid through Vkchnid all use 14, the same as Ntzgrpid, which is also 14 in the
        // Notizengruppen view mapping.
        builder.Property(e => e.Angid).HasMaxLength(14);
        builder.Property(e => e.Aufid).HasMaxLength(14);
        builder.Property(e => e.Korradrid).HasMaxLength(14);
        builder.Property(e => e.Kunid).HasMaxLength(14);
        builder.Property(e => e.Liefid).HasMaxLength(14);
        builder.Property(e => e.Prjid).HasMaxLength(14);
        builder.Property(e => e.Artid).HasMaxLength(14);
        builder.Property(e => e.Kontaktid).HasMaxLength(14);
        builder.Property(e => e.Vkchnid).HasMaxLength(14);
    }
}
