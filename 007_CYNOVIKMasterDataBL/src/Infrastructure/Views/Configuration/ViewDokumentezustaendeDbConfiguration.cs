/*
 * Maps the ViewDokumentezustaendeDb entity onto VIEWDOKUMENTEZUSTAENDE as a keyless, read-only
 * type, and caps the lengths of its string columns for the EF Core model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewDokumentezustaendeDbConfiguration :
    IEntityTypeConfiguration<ViewDokumentezustaendeDb>
{
    public void Configure(EntityTypeBuilder<ViewDokumentezustaendeDb> builder)
    {
        // Keyless means that reading the same row twice yields two separate, untracked instances.
        builder.ToTable("VIEWDOKUMENTEZUSTAENDE")
            .HasNoKey();
        builder.Property("Dokzustandid")
            .HasMaxLength(14);
        builder.Property("Firmaid")
            .HasMaxLength(3);
        builder.Property("Dokzustandkode")
            .HasMaxLength(10);
        // The three numbered Dokzustandbezeichnung columns and the unnumbered one all share the
        // limit of 50.
        builder.Property("Dokzustandbezeichnung1")
            .HasMaxLength(50);
        builder.Property("Dokzustandbezeichnung2")
            .HasMaxLength(50);
        builder.Property("Dokzustandbezeichnung3")
            .HasMaxLength(50);
        builder.Property("Dokzustandbemerkung")
            .HasMaxLength(500);
        builder.Property("Createuser")
            .HasMaxLength(14);
        builder.Property("Updateuser")
            .HasMaxLength(14);
        builder.Property("Dokzustandbezeichnung")
            .HasMaxLength(50);
        builder.Property("Sprid")
            .HasMaxLength(3);
        builder.Property("Outtkatid")
            .HasMaxLength(14);
    }
}
