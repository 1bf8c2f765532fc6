/*
 * Maps the ViewDepotsDb type to VIEWDEPOTS as a keyless entity, so EF Core can query it but never
 * tracks or saves its rows. It also bounds the lengths of the type's string properties. Besides
 * the depot fields, the type carries a set of properties whose names start with Adr, each with its
 * own limit. EF Core runs Configure once during model building; the limits describe column sizes
 * and do not trim or reject data that is read back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

public class ViewDepotsDbConfiguration : IEntityTypeConfiguration<ViewDepotsDb>
{
    /// <summary>
    /// Each Property call is independent, so the mixed order of the Depotinventarebene entries
    /// below changes nothing. If Property were called twice for the same member, it would reuse
    /// that member, and the later HasMaxLength would take effect.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewDepotsDb> builder)
    {
        // Because the type has no key, no other entity can point to ViewDepotsDb through a
        // relationship; a keyless type cannot be the principal side.
        builder.ToTable("VIEWDEPOTS")
            .HasNoKey();

        builder.Property(e => e.Depotid)
            .HasMaxLength(14);
        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);
        builder.Property(e => e.Werkid)
            .HasMaxLength(14);
        builder.Property(e => e.Klaid)
            .HasMaxLength(14);
        // Depotkode is limited to 10, shorter than the 14 used for the id columns.
        builder.Property(e => e.Depotkode)
            .HasMaxLength(10);
        builder.Property(e => e.Koeid)
            .HasMaxLength(14);
        builder.Property(e => e.Depotbemerkung)
            .HasMaxLength(500);
        builder.Property(e => e.Createuser)
            .HasMaxLength(14);
        builder.Property(e => e.Updateuser)
            .HasMaxLength(14);
        builder.Property(e => e.Adrid)
            .HasMaxLength(14);
        builder.Property(e => e.Adrkorrsprid)
            .HasMaxLength(3);
        // Adrsuchbegriff takes 30, while Adrbezeichnung, Adrzusatz and Adrstrasse below each take
        // 100.
        builder.Property(e => e.Adrsuchbegriff)
            .HasMaxLength(30);
        builder.Property(e => e.Adrbezeichnung)
            .HasMaxLength(100);
        builder.Property(e => e.Adrzusatz)
            .HasMaxLength(100);
        builder.Property(e => e.Adrstrasse)
            .HasMaxLength(100);
        builder.Property(e => e.Landid)
            .HasMaxLength(14);
        // Adrplz allows 10 and Adrort 60.
        builder.Property(e => e.Adrplz)
            .HasMaxLength(10);
        builder.Property(e => e.Adrort)
            .HasMaxLength(60);
        // Adrprovinz and Adrisonr both take exactly 2 characters.
        builder.Property(e => e.Adrprovinz)
            .HasMaxLength(2);
        builder.Property(e => e.Adrisonr)
            .HasMaxLength(2);
        // Adrmwstnr allows 28 and Adrsteuernr 16.
        builder.Property(e => e.Adrmwstnr)
            .HasMaxLength(28);
        builder.Property(e => e.Adrsteuernr)
            .HasMaxLength(16);
        // Adrtelefon, Adrtelefax and Adremail allow 500, more than any other Adr property, while
        // Adremailpec is held to 80.
        builder.Property(e => e.Adrtelefon)
            .HasMaxLength(500);
        builder.Property(e => e.Adrtelefax)
            .HasMaxLength(500);
        builder.Property(e => e.Adrurl)
            .HasMaxLength(200);
        builder.Property(e => e.Adremail)
            .HasMaxLength(500);
        builder.Property(e => e.Adremailpec)
            .HasMaxLength(80);
        builder.Property(e => e.Adranredeadresse)
            .HasMaxLength(100);
        builder.Property(e => e.Adranredebrief)
            .HasMaxLength(100);
        builder.Property(e => e.Firmengrpid)
            .HasMaxLength(14);
        // The Depotinventarebene…namen and Depotinventarrestname properties all use 20 and appear
        // out of numeric order; each one is still configured only once.
        builder.Property(e => e.Depotinventarebene5namen1)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene3namen1)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene4namen1)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene1namen1)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene2namen1)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene3namen2)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene2namen2)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene5namen2)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene1namen2)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene4namen2)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene2namen3)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene4namen3)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene1namen3)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene3namen3)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarebene5namen3)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarrestname1)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarrestname3)
            .HasMaxLength(20);
        builder.Property(e => e.Depotinventarrestname2)
            .HasMaxLength(20);
        // Bestellvorschlagdepotid and Depotidhistorisch use the common 14-character id length.
        builder.Property(e => e.Bestellvorschlagdepotid)
            .HasMaxLength(14);
        builder.Property(e => e.Depotidhistorisch)
            .HasMaxLength(14);
        builder.Property(e => e.Icfid)
            .HasMaxLength(14);
        // Adrhausnummer takes 20, separate from the 100 allowed for Adrstrasse.
        builder.Property(e => e.Adrhausnummer)
            .HasMaxLength(20);
        builder.Property(e => e.Versartid)
            .HasMaxLength(14);
        builder.Property(e => e.Versmittelid)
            .HasMaxLength(14);
    }
}
