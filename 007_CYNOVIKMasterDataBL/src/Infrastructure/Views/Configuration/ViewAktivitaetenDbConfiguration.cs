/*
 * Maps the ViewAktivitaetenDb type onto the database object named VIEWAKTIVITAETEN as a keyless
 * entity and records a maximum length for each listed string property. EF Core calls Configure
 * with the entity's builder while it builds the model, and the class keeps no state of its own.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewAktivitaetenDbConfiguration : IEntityTypeConfiguration<ViewAktivitaetenDb>
{
    public void Configure(EntityTypeBuilder<ViewAktivitaetenDb> builder)
    {
        // HasNoKey makes the type keyless, so EF Core can query it but does not track its
        // instances or insert, update or delete them through SaveChanges. Rows are read-only
        // through this mapping.
        builder.ToTable("VIEWAKTIVITAETEN").HasNoKey();
        // HasMaxLength only records a column size in the model, which is used for parameter sizing
        // and generated schema. EF Core itself does not truncate or reject longer values.
        builder.Property(e => e.Aktid).HasMaxLength(14);
        builder.Property(e => e.Firmaid).HasMaxLength(3);
        builder.Property(e => e.Aktregid).HasMaxLength(14);
        builder.Property(e => e.Aktkjahr).HasMaxLength(8);
        builder.Property(e => e.Aktnummerzusatz).HasMaxLength(1);
        builder.Property(e => e.Mitarbid).HasMaxLength(14);
        builder.Property(e => e.Tckid).HasMaxLength(14);
        builder.Property(e => e.Aktartid).HasMaxLength(14);
        builder.Property(e => e.Aktvateraktid).HasMaxLength(14);
        builder.Property(e => e.Akttechnischentext).HasMaxLength(4000);
        builder.Property(e => e.Aktkundentext).HasMaxLength(4000);
        builder.Property(e => e.Smfakartid).HasMaxLength(14);
        builder.Property(e => e.Aktoutlooktermintext).HasMaxLength(200);
        builder.Property(e => e.Smzustandid).HasMaxLength(14);
        // The five numbered Aktvateraktid columns use the same 14-character length as the other
        // id-style columns configured here.
        builder.Property(e => e.Aktvateraktid1).HasMaxLength(14);
        builder.Property(e => e.Aktvateraktid2).HasMaxLength(14);
        builder.Property(e => e.Aktvateraktid3).HasMaxLength(14);
        builder.Property(e => e.Aktvateraktid4).HasMaxLength(14);
        builder.Property(e => e.Aktvateraktid5).HasMaxLength(14);
        builder.Property(e => e.Createuser).HasMaxLength(14);
        builder.Property(e => e.Updateuser).HasMaxLength(14);
        builder.Property(e => e.Aktkey).HasMaxLength(30);
        builder.Property(e => e.Vkrecid).HasMaxLength(14);
        builder.Property(e => e.Vkrecbewid).HasMaxLength(14);
        builder.Property(e => e.Aufbewid).HasMaxLength(14);
        builder.Property(e => e.Aufstuid).HasMaxLength(14);
        builder.Property(e => e.Aktbarcodearchivierung).HasMaxLength(20);
        builder.Property(e => e.Akttokenarchivierung).HasMaxLength(50);
        builder.Property(e => e.Grafikid).HasMaxLength(14);
        builder.Property(e => e.Aktnamebezugsperson).HasMaxLength(200);
        builder.Property(e => e.Aktplantermin).HasMaxLength(100);
        builder.Property(e => e.Smzeschabid).HasMaxLength(14);
        builder.Property(e => e.Aktoutlookterminbeschreibung).HasMaxLength(4000);
        builder.Property(e => e.Klaidwartungstyp).HasMaxLength(14);
        builder.Property(e => e.Pspdetid).HasMaxLength(14);
        builder.Property(e => e.Stplid).HasMaxLength(14);
    }
}
