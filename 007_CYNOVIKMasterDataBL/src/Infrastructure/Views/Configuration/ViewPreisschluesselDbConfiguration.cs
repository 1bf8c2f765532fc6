/*
 * Maps the entity to VIEWPREISSCHLUESSEL without a key and caps the length of fifteen text
 * members. Each member is named by a string that must match a member of the entity.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewPreisschluesselDbConfiguration : IEntityTypeConfiguration<ViewPreisschluesselDb>
{
    public void Configure(EntityTypeBuilder<ViewPreisschluesselDb> builder)
    {
        builder.ToTable("VIEWPREISSCHLUESSEL");
        // Keyless, so query results are not tracked and SaveChanges cannot write them back.
        builder.HasNoKey();
        builder.Property("Preisschlid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Preisvorschlabhpreisschid").HasMaxLength(14);
        builder.Property("Preisschlkode").HasMaxLength(10);
        builder.Property("Preisschlbezeichnung1").HasMaxLength(50);
        builder.Property("Preisschlbezeichnung2").HasMaxLength(50);
        builder.Property("Preisschlbezeichnung3").HasMaxLength(50);
        builder.Property("Waehrid1").HasMaxLength(14);
        builder.Property("Waehrid2").HasMaxLength(14);
        builder.Property("Waehrid3").HasMaxLength(14);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Preisschlbezeichnung").HasMaxLength(50);
        // Sprid shares the 3-character cap of Firmaid, while the id members around it use 14.
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Montageartid").HasMaxLength(14);
    }
}
