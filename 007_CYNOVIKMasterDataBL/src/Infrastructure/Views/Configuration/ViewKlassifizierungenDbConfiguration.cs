/*
 * Maps the keyless type ViewKlassifizierungenDb to the database object VIEWKLASSIFIZIERUNGEN. EF
 * Core can query it but does not track or save its rows. Configure also records a maximum length
 * for each listed string property, which EF Core uses as column metadata rather than as a check on
 * values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewKlassifizierungenDbConfiguration : IEntityTypeConfiguration<ViewKlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<ViewKlassifizierungenDb> builder)
    {
        builder.ToTable("VIEWKLASSIFIZIERUNGEN").HasNoKey();
        builder.Property(e => e.Klaid).HasMaxLength(14);
builder.Property(e => e.Firmaid).HasMaxLength(3);
builder.Property(e => e.Kladefid).HasMaxLength(14);
builder.Property(e => e.Klavaterid).HasMaxLength(14);
builder.Property(e => e.Txtid).HasMaxLength(14);
// Klagliederung is capped at 15, a little above the 12 allowed for each single Klakode column
// below.
builder.Property(e => e.Klagliederung).HasMaxLength(15);
// Klakode1 to Klakode10 are ten separate columns, each with the same cap of 12. A change to that
// size needs all ten lines changed to keep them alike.
builder.Property(e => e.Klakode1).HasMaxLength(12);
builder.Property(e => e.Klakode2).HasMaxLength(12);
builder.Property(e => e.Klakode3).HasMaxLength(12);
builder.Property(e => e.Klakode4).HasMaxLength(12);
builder.Property(e => e.Klakode5).HasMaxLength(12);
builder.Property(e => e.Klakode6).HasMaxLength(12);
builder.Property(e => e.Klakode7).HasMaxLength(12);
builder.Property(e => e.Klakode8).HasMaxLength(12);
builder.Property(e => e.Klakode9).HasMaxLength(12);
builder.Property(e => e.Klakode10).HasMaxLength(12);
builder.Property(e => e.Createuser).HasMaxLength(14);
builder.Property(e => e.Updateuser).HasMaxLength(14);
// Klakodegesamt and Klakodeletzter get 4000, well above the 12 of each single Klakode column.
builder.Property(e => e.Klakodegesamt).HasMaxLength(4000);
builder.Property(e => e.Klakodeletzter).HasMaxLength(4000);
builder.Property(e => e.Klabezeichnung).HasMaxLength(250);
builder.Property(e => e.Klainternetbezeichnung).HasMaxLength(250);
builder.Property(e => e.Klainternetbeschreibung).HasMaxLength(4000);
builder.Property(e => e.Sprid).HasMaxLength(3);
builder.Property(e => e.Klabemerkung).HasMaxLength(4000);
builder.Property(e => e.Klaoutlookkattxt).HasMaxLength(20);
// Klaitscopeid has length 50, matching Itscopemanufacturerid in the manufacturer view
// configuration.
builder.Property(e => e.Klaitscopeid).HasMaxLength(50);
    }

}
