/*
 * Maps the keyless ViewLagerschablonenDb type onto the database view VIEWLAGERSCHABLONEN for
 * Entity Framework Core and caps the length of each configured string property. Configure, the
 * only member, sets the view mapping and keylessness first and then one maximum length per
 * property, and EF Core runs it while building the model.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewLagerschablonenDbConfiguration : IEntityTypeConfiguration<ViewLagerschablonenDb>
{
    public void Configure(
        EntityTypeBuilder<ViewLagerschablonenDb> builder)
    {
        // HasNoKey is required because the view has no primary key. ToView is used for the view
        // name, so migrations must not try to create this object.
        builder.ToView("VIEWLAGERSCHABLONEN")
            .HasNoKey();
        // As in the other view mappings, ids such as Lagerschabid and Depotid are 14 characters,
        // while Firmaid and Sprid are only 3.
        builder.Property(p => p.Lagerschabid)
            .HasMaxLength(14);
        builder.Property(p => p.Firmaid)
            .HasMaxLength(3);
        builder.Property(p => p.Lagerschabkode)
            .HasMaxLength(10);
        builder.Property(p => p.Lagerschabbezeichnung1)
            .HasMaxLength(50);
        builder.Property(p => p.Lagerschabbezeichnung2)
            .HasMaxLength(50);
        builder.Property(p => p.Lagerschabbezeichnung3)
            .HasMaxLength(50);
        builder.Property(p => p.Depotid)
            .HasMaxLength(14);
        builder.Property(p => p.Gegendepotid)
            .HasMaxLength(14);
        builder.Property(p => p.Lagerregid)
            .HasMaxLength(14);
        // Lagerschabid1 and Lagerschabid2 share the 14-character limit of Lagerschabid, and so
        // does Lagerschabid3, which is configured further down after Gegenstplid.
        builder.Property(p => p.Lagerschabid1)
            .HasMaxLength(14);
        builder.Property(p => p.Lagerschabid2)
            .HasMaxLength(14);
        builder.Property(p => p.Lagerschabbelegartumbverbr)
            .HasMaxLength(10);
        builder.Property(p => p.Lagerschabbemerkung)
            .HasMaxLength(500);
        builder.Property(p => p.Preisschlidpreis2aktualisieren)
            .HasMaxLength(14);
        builder.Property(p => p.Createuser)
            .HasMaxLength(14);
        builder.Property(p => p.Updateuser)
            .HasMaxLength(14);
        builder.Property(p => p.Lagerschabbezeichnung)
            .HasMaxLength(50);
        builder.Property(p => p.Sprid)
            .HasMaxLength(3);
        builder.Property(p => p.Preisschlid)
            .HasMaxLength(14);
        builder.Property(p => p.Preisschlidpreisaktualisieren)
            .HasMaxLength(14);
        builder.Property(p => p.Stplid)
            .HasMaxLength(14);
        builder.Property(p => p.Gegenstplid)
            .HasMaxLength(14);
        builder.Property(p => p.Lagerschabid3)
            .HasMaxLength(14);
        builder.Property(p => p.Lagerschabpreisvorschlagproz)
            .HasMaxLength(30);
        // Lagerschabpreisvorschprozmakro has the largest limit here, 4000, whereas the related
        // Lagerschabpreisvorschlagproz allows only 30.
        builder.Property(p => p.Lagerschabpreisvorschprozmakro)
            .HasMaxLength(4000);
        // The pda description properties keep the 50-character limit of Lagerschabbezeichnung and
        // its numbered variants.
        builder.Property(p => p.Lagerschabbezeichnungpda1)
            .HasMaxLength(50);
        builder.Property(p => p.Lagerschabbezeichnungpda2)
            .HasMaxLength(50);
        builder.Property(p => p.Lagerschabbezeichnungpda3)
            .HasMaxLength(50);
        builder.Property(p => p.Lagerschabbezeichnungpda)
            .HasMaxLength(50);
    }
}
