/*
 * Maps the PreisSchluesselDb entity onto the PREISSCHLUESSEL table for Entity Framework Core,
 * which calls Configure while building its model. Most columns get a PreisSchl prefix, and text
 * widths and database types are fixed explicitly. The configuration also sets a generated string
 * key, a concurrency token, and foreign keys to another price key and to three currencies.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class PreisSchluesselDbConfiguration : IEntityTypeConfiguration<PreisSchluesselDb>
{
    public void Configure(EntityTypeBuilder<PreisSchluesselDb> builder)
    {
        builder.ToTable("PREISSCHLUESSEL");

        builder.HasKey(q => q.ID);

        // The generator supplies the ID when an entity is added without one, so callers need not
        // set it before saving.
        builder.Property(q => q.ID)
            .HasColumnName("PreisSchlID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();

        // Without HasColumnName, EF uses the property name itself as the column name, so FirmaID
        // stays unprefixed.
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        builder.Property(q => q.Kode)
            .HasColumnName("PreisSchlKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        builder.Property(q => q.Folge)
            .HasColumnName("PreisSchlFolge");

        builder.Property(q => q.Bezeichnung1)
            .HasColumnName("PreisSchlBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(q => q.Bezeichnung2)
            .HasColumnName("PreisSchlBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(q => q.Bezeichnung3)
            .HasColumnName("PreisSchlBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        builder.Property(q => q.Typ)
            .HasColumnName("PreisSchlTyp");

        builder.Property(q => q.InklusiveMwSt)
            .HasColumnName("PreisSchlInklusiveMwSt");

        // This column has the same Char(14) shape as PreisSchlID because it holds another row's
        // key; the same holds for the WaehrID and MontageArtID columns.
        builder.Property(q => q.PreisVorschlAbhPreisSchID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.Gesperrt)
            .HasColumnName("PreisSchlGesperrt");

        builder.Property(q => q.Inaktiv)
            .HasColumnName("PreisSchlInaktiv");

        // EF adds the loaded UpdateCnt value to the WHERE clause of updates and deletes, so a row
        // changed meanwhile matches nothing and raises DbUpdateConcurrencyException.
        builder.Property(q => q.UpdateCnt)
            .IsConcurrencyToken();

        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.WaehrID1)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.WaehrID2)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.WaehrID3)
            .HasColumnType("Char")
            .HasMaxLength(14);

        builder.Property(q => q.HauptPreisSchluessel)
            .HasColumnName("PreisSchlHauptPreisSchluessel");

        builder.Property(q => q.VorschlagRundung)
            .HasColumnName("PreisSchlVorschlagRundung");

        builder.Property(q => q.MontageArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // This is a self-reference to another price key, and WithMany() with no argument adds no
        // inverse collection to the referenced entity.
        builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisVorschlAbhPreisSchID)
            .WithMany()
            .HasForeignKey(q => q.PreisVorschlAbhPreisSchID);

        // Each of the three currency slots is a separate relationship to WaehrungenDb, so one
        // currency row can be used by any slot of many price keys.
        builder.HasOne<WaehrungenDb>(q => q.Waehrungen_WaehrID1)
            .WithMany()
            .HasForeignKey(q => q.WaehrID1);

        builder.HasOne<WaehrungenDb>(q => q.Waehrungen_WaehrID2)
            .WithMany()
            .HasForeignKey(q => q.WaehrID2);

        builder.HasOne<WaehrungenDb>(q => q.Waehrungen_WaehrID3)
            .WithMany()
            .HasForeignKey(q => q.WaehrID3);
    }
}
