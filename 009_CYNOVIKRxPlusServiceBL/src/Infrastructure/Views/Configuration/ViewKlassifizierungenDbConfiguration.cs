/*
 * Maps the keyless ViewKlassifizierungenDb type, defined in the MasterData views namespace, to
 * VIEWKLASSIFIZIERUNGEN and sets lengths for its string properties. EF Core applies the
 * configuration once while building the model. Rows are queried untracked and cannot be saved
 * through EF. The lengths range from 3 for Firmaid and Sprid to 4000 for several long text and
 * combined-code fields.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

public class ViewKlassifizierungenDbConfiguration : IEntityTypeConfiguration<ViewKlassifizierungenDb>
{
    public void Configure(EntityTypeBuilder<ViewKlassifizierungenDb> builder)
    {
        builder.ToTable("VIEWKLASSIFIZIERUNGEN")
            .HasNoKey();

        builder.Property(e => e.Klaid)
            .HasMaxLength(14);
        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);
        builder.Property(e => e.Kladefid)
            .HasMaxLength(14);
        builder.Property(e => e.Klavaterid)
            .HasMaxLength(14);
        builder.Property(e => e.Txtid)
            .HasMaxLength(14);
        // Klagliederung allows 15, slightly more than the 12 given to each of Klakode1 through
        // Klakode10 below.
        builder.Property(e => e.Klagliederung)
            .HasMaxLength(15);
        builder.Property(e => e.Klakode1)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode2)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode3)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode4)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode5)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode6)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode7)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode8)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode9)
            .HasMaxLength(12);
        builder.Property(e => e.Klakode10)
            .HasMaxLength(12);
        builder.Property(e => e.Createuser)
            .HasMaxLength(14);
        builder.Property(e => e.Updateuser)
            .HasMaxLength(14);
        // Klakodegesamt and Klakodeletzter are allowed 4000, far more than any single 12-character
        // Klakode.
        builder.Property(e => e.Klakodegesamt)
            .HasMaxLength(4000);
        builder.Property(e => e.Klakodeletzter)
            .HasMaxLength(4000);
        // Klabezeichnung and Klainternetbezeichnung take 250, while Klainternetbeschreibung and
        // Klabemerkung take 4000.
        builder.Property(e => e.Klabezeichnung)
            .HasMaxLength(250);
        builder.Property(e => e.Klainternetbezeichnung)
            .HasMaxLength(250);
        builder.Property(e => e.Klainternetbeschreibung)
            .HasMaxLength(4000);
        builder.Property(e => e.Sprid)
            .HasMaxLength(3);
        builder.Property(e => e.Klabemerkung)
            .HasMaxLength(4000);
        // Klaoutlookkattxt takes 20, and Klaitscopeid after it takes 50.
        builder.Property(e => e.Klaoutlookkattxt)
            .HasMaxLength(20);
        builder.Property(e => e.Klaitscopeid)
            .HasMaxLength(50);
    }
}
