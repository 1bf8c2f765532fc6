/*
 * Describes to Entity Framework Core how the ViewArtikelDb type is read from the database object
 * VIEWARTIKEL. The type is registered without a primary key, and many of its string properties get
 * a maximum length. EF Core calls Configure once while it builds the model, when this
 * configuration is applied to the ModelBuilder; nothing here runs per query. The lengths become
 * part of the model's column metadata, so they matter when column types are derived from the
 * model, and they neither check nor trim values that are read back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;ViewArtikelDb&gt; lets these settings be applied
/// through ApplyConfiguration or ApplyConfigurationsFromAssembly instead of being written inline in
/// OnModelCreating.
/// </summary>
public class ViewArtikelDbConfiguration : IEntityTypeConfiguration<ViewArtikelDb>
{
    /// <summary>
    /// Every call below adds to the same ViewArtikelDb entity type. The order of the Property calls
    /// has no effect, because each call touches only one property. Properties not named here keep
    /// EF's conventional mapping.
    /// </summary>
    public void Configure(EntityTypeBuilder<ViewArtikelDb> builder)
    {
        // ToTable binds the entity to the name VIEWARTIKEL, and HasNoKey makes it keyless. Query
        // results are therefore never change-tracked, DbSet.Find cannot be used, and SaveChanges
        // cannot insert, update or delete rows of this type, so the set is read-only through EF.
        builder.ToTable("VIEWARTIKEL")
            .HasNoKey();

        // Most of the id properties share a maximum length of 14. With that limit, a derived
        // column type is a bounded 14-character string column instead of the provider's unbounded
        // string default.
        builder.Property(e => e.Artid)
            .HasMaxLength(14);
        // Firmaid is capped at 3, matching the 3 used for Firmaid in the other view configurations
        // in this namespace.
        builder.Property(e => e.Firmaid)
            .HasMaxLength(3);
        builder.Property(e => e.Artmerkid1)
            .HasMaxLength(14);
        builder.Property(e => e.Artmerkid2)
            .HasMaxLength(14);
        builder.Property(e => e.Artmerkid3)
            .HasMaxLength(14);
        builder.Property(e => e.Artmerkid4)
            .HasMaxLength(14);
        builder.Property(e => e.Erloeskontoid)
            .HasMaxLength(14);
        builder.Property(e => e.Erloeslizenzkontoid)
            .HasMaxLength(14);
        builder.Property(e => e.Aufwandskontoid)
            .HasMaxLength(14);
        builder.Property(e => e.Erloeskoaid)
            .HasMaxLength(14);
        builder.Property(e => e.Erloeskoeid)
            .HasMaxLength(14);
        builder.Property(e => e.Erloesvtsid)
            .HasMaxLength(14);
        builder.Property(e => e.Erloeszktrid)
            .HasMaxLength(14);
        builder.Property(e => e.Aufwandkoaid)
            .HasMaxLength(14);
        builder.Property(e => e.Aufwandkoeid)
            .HasMaxLength(14);
        builder.Property(e => e.Aufwandvtsid)
            .HasMaxLength(14);
        builder.Property(e => e.Aufwandzktrid)
            .HasMaxLength(14);
        builder.Property(e => e.Mwstid)
            .HasMaxLength(14);
        builder.Property(e => e.Ekmwstid)
            .HasMaxLength(14);
        builder.Property(e => e.Herstellid)
            .HasMaxLength(14);
        builder.Property(e => e.Gefahrid)
            .HasMaxLength(14);
        builder.Property(e => e.Gefahridunnummer)
            .HasMaxLength(14);
        builder.Property(e => e.Gefahridproduktkategorie)
            .HasMaxLength(14);
        builder.Property(e => e.Gefahridverpackungsart)
            .HasMaxLength(14);
        builder.Property(e => e.Artlaengemassid)
            .HasMaxLength(14);
        builder.Property(e => e.Artbreitemassid)
            .HasMaxLength(14);
        builder.Property(e => e.Arthoehemassid)
            .HasMaxLength(14);
        // The code and search texts use 30, except Artbarcode just below at 20. These limits
        // describe the model only, so a longer value coming from the database is still
        // materialized as it is.
        builder.Property(e => e.Artkode)
            .HasMaxLength(30);
        builder.Property(e => e.Artkodealt)
            .HasMaxLength(30);
        builder.Property(e => e.Artsuchtext)
            .HasMaxLength(30);
        builder.Property(e => e.Artbarcode)
            .HasMaxLength(20);
        builder.Property(e => e.Artsortierfeld)
            .HasMaxLength(30);
        builder.Property(e => e.Massid)
            .HasMaxLength(14);
        builder.Property(e => e.Artkatalog)
            .HasMaxLength(30);
        builder.Property(e => e.Artmodell)
            .HasMaxLength(30);
        // Artattribut1 and Artattribut2 allow 100 characters, the same limit as Artzeichnung
        // further down.
        builder.Property(e => e.Artattribut1)
            .HasMaxLength(100);
        builder.Property(e => e.Artattribut2)
            .HasMaxLength(100);
        builder.Property(e => e.Herstellergargrpid)
            .HasMaxLength(14);
        builder.Property(e => e.Kundegargrpid)
            .HasMaxLength(14);
        builder.Property(e => e.Artunnummer)
            .HasMaxLength(4);
        builder.Property(e => e.Intragrpid)
            .HasMaxLength(14);
        builder.Property(e => e.Artintraursprungsland)
            .HasMaxLength(2);
        builder.Property(e => e.Artsnvorspann)
            .HasMaxLength(20);
        builder.Property(e => e.Packstidtyp)
            .HasMaxLength(14);
        builder.Property(e => e.Packstidlabel)
            .HasMaxLength(14);
        builder.Property(e => e.Artpackungmassid)
            .HasMaxLength(14);
        builder.Property(e => e.Artstueckmassid)
            .HasMaxLength(14);
        // A length of 1 allows a single character; Artabcstellplatz further down uses the same
        // limit.
        builder.Property(e => e.Artabc)
            .HasMaxLength(1);
        // Artbemerkung stops at 500, while the other remark texts below (Artbemerkungverp and
        // Artbemerkungverp2) allow 4000.
        builder.Property(e => e.Artbemerkung)
            .HasMaxLength(500);
        builder.Property(e => e.Artaenderindex)
            .HasMaxLength(20);
        builder.Property(e => e.Createuser)
            .HasMaxLength(14);
        builder.Property(e => e.Updateuser)
            .HasMaxLength(14);
        builder.Property(e => e.Gefahridtunnelkode)
            .HasMaxLength(14);
        // Artbezeichnung and Artbezeichnungnohtml allow 4000 characters each, as do
        // Artbemerkungverp, Artbemerkungverp2 and Artdefinitionuntersn below.
        builder.Property(e => e.Artbezeichnung)
            .HasMaxLength(4000);
        builder.Property(e => e.Artbezeichnungnohtml)
            .HasMaxLength(4000);
        // Sprid and Spralternativesprid use 3, like Firmaid, rather than the 14 used for the other
        // ids.
        builder.Property(e => e.Sprid)
            .HasMaxLength(3);
        builder.Property(e => e.Spralternativesprid)
            .HasMaxLength(3);
        builder.Property(e => e.Packstidtypbeutel)
            .HasMaxLength(14);
        builder.Property(e => e.Teuzuid)
            .HasMaxLength(14);
        builder.Property(e => e.Artteuzumassid)
            .HasMaxLength(14);
        builder.Property(e => e.Teuzuid2)
            .HasMaxLength(14);
        builder.Property(e => e.Artteuzu2massid)
            .HasMaxLength(14);
        builder.Property(e => e.Teuzuid3)
            .HasMaxLength(14);
        builder.Property(e => e.Artteuzu3massid)
            .HasMaxLength(14);
        builder.Property(e => e.Lifofifogrpartid)
            .HasMaxLength(14);
        builder.Property(e => e.Massid2)
            .HasMaxLength(14);
        builder.Property(e => e.Gefahridbefoerderkategorie)
            .HasMaxLength(14);
        builder.Property(e => e.Sdbid)
            .HasMaxLength(14);
        builder.Property(e => e.Zaehltypidsmvertrabrechn)
            .HasMaxLength(14);
        builder.Property(e => e.Artidsmvertrverrechn)
            .HasMaxLength(14);
        // Artsortierung and Artgruppierung take 200, well above the 30 given to Artsortierfeld.
        builder.Property(e => e.Artsortierung)
            .HasMaxLength(200);
        builder.Property(e => e.Artgruppierung)
            .HasMaxLength(200);
        builder.Property(e => e.Packstidtyppalette)
            .HasMaxLength(14);
        builder.Property(e => e.Packstidtypinnenkarton)
            .HasMaxLength(14);
        builder.Property(e => e.Artbemerkungverp)
            .HasMaxLength(4000);
        builder.Property(e => e.Artbemerkungverp2)
            .HasMaxLength(4000);
        builder.Property(e => e.Artzeichnung)
            .HasMaxLength(100);
        builder.Property(e => e.Artabcstellplatz)
            .HasMaxLength(1);
        builder.Property(e => e.Artmatrixhauptartid)
            .HasMaxLength(14);
        builder.Property(e => e.Artmatrixmerkwertid1)
            .HasMaxLength(14);
        builder.Property(e => e.Artmatrixmerkwertid2)
            .HasMaxLength(14);
        builder.Property(e => e.Bstdrtid)
            .HasMaxLength(14);
        // Artcodicetipo and Artcodicevalore are the only properties sized at 35 in this
        // configuration.
        builder.Property(e => e.Artcodicetipo)
            .HasMaxLength(35);
        builder.Property(e => e.Artcodicevalore)
            .HasMaxLength(35);
        // Artitscopepuid uses 50, the same limit as Artcsrcproductid at the end of the list and
        // Klaitscopeid in the classification configuration.
        builder.Property(e => e.Artitscopepuid)
            .HasMaxLength(50);
        builder.Property(e => e.Artitscopedeeplink)
            .HasMaxLength(200);
        builder.Property(e => e.Untersnetikettypid)
            .HasMaxLength(14);
        builder.Property(e => e.Artdefinitionuntersn)
            .HasMaxLength(4000);
        builder.Property(e => e.Artuntersnformatdatum)
            .HasMaxLength(100);
        // Artcopurl and Artitscopedeeplink both allow 200 characters.
        builder.Property(e => e.Artcopurl)
            .HasMaxLength(200);
        builder.Property(e => e.Artcsrcproductid)
            .HasMaxLength(50);
    }
}
