/*
 * Maps the keyless entity ViewArtikelDb onto the view or table VIEWARTIKEL for Entity Framework
 * Core and sets a maximum length on each listed string column. EF Core runs Configure while it
 * builds the model, once this configuration is applied to the model builder, so these settings are
 * in place before any query runs. Each column is named by a string rather than a lambda, so every
 * name must match a property of ViewArtikelDb. The compiler does not check these names, so
 * renaming a property there needs the same edit here.
 */
using System.Reflection.Emit;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYNOVIK.MasterData.BL.Infrastructure.Views;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewArtikelDbConfiguration : IEntityTypeConfiguration<ViewArtikelDb>
{
   public void Configure(EntityTypeBuilder<ViewArtikelDb> builder)
   {
        // HasNoKey makes the type keyless. EF Core reads rows from VIEWARTIKEL through queries but
        // does not track them or write them back through SaveChanges. Without it, EF Core would
        // require the type to have a primary key.
        builder.ToTable("VIEWARTIKEL").HasNoKey();
        // A length here is model metadata. The provider can use it for column types and parameter
        // sizes, so Artid is treated as a string of at most 14 characters. Values read from the
        // view are not cut or checked against it.
        builder.Property("Artid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Artmerkid1").HasMaxLength(14);
        builder.Property("Artmerkid2").HasMaxLength(14);
        builder.Property("Artmerkid3").HasMaxLength(14);
        builder.Property("Artmerkid4").HasMaxLength(14);
        builder.Property("Erloeskontoid").HasMaxLength(14);
        builder.Property("Erloeslizenzkontoid").HasMaxLength(14);
        builder.Property("Aufwandskontoid").HasMaxLength(14);
        builder.Property("Erloeskoaid").HasMaxLength(14);
        builder.Property("Erloeskoeid").HasMaxLength(14);
        builder.Property("Erloesvtsid").HasMaxLength(14);
        builder.Property("Erloeszktrid").HasMaxLength(14);
        builder.Property("Aufwandkoaid").HasMaxLength(14);
        builder.Property("Aufwandkoeid").HasMaxLength(14);
        builder.Property("Aufwandvtsid").HasMaxLength(14);
        builder.Property("Aufwandzktrid").HasMaxLength(14);
        builder.Property("Mwstid").HasMaxLength(14);
        builder.Property("Ekmwstid").HasMaxLength(14);
        builder.Property("Herstellid").HasMaxLength(14);
        builder.Property("Gefahrid").HasMaxLength(14);
        builder.Property("Gefahridunnummer").HasMaxLength(14);
        builder.Property("Gefahridproduktkategorie").HasMaxLength(14);
        builder.Property("Gefahridverpackungsart").HasMaxLength(14);
        builder.Property("Artlaengemassid").HasMaxLength(14);
        builder.Property("Artbreitemassid").HasMaxLength(14);
        builder.Property("Arthoehemassid").HasMaxLength(14);
        // Artkode, Artkodealt and Artsuchtext use 30 instead of the 14 that most columns above
        // use, so copying a neighbouring line when adding a column can carry the wrong length.
        builder.Property("Artkode").HasMaxLength(30);
        builder.Property("Artkodealt").HasMaxLength(30);
        builder.Property("Artsuchtext").HasMaxLength(30);
        builder.Property("Artbarcode").HasMaxLength(20);
        builder.Property("Artsortierfeld").HasMaxLength(30);
        builder.Property("Massid").HasMaxLength(14);
        builder.Property("Artkatalog").HasMaxLength(30);
        builder.Property("Artmodell").HasMaxLength(30);
        builder.Property("Artattribut1").HasMaxLength(100);
        builder.Property("Artattribut2").HasMaxLength(100);
        builder.Property("Herstellergargrpid").HasMaxLength(14);
        builder.Property("Kundegargrpid").HasMaxLength(14);
        // Short limits sit among the 14s: Artunnummer allows 4 characters and
        // Artintraursprungsland allows 2, so a five-character value would already exceed the
        // length declared for Artunnummer.
        builder.Property("Artunnummer").HasMaxLength(4);
        builder.Property("Intragrpid").HasMaxLength(14);
        builder.Property("Artintraursprungsland").HasMaxLength(2);
        builder.Property("Artsnvorspann").HasMaxLength(20);
        builder.Property("Packstidtyp").HasMaxLength(14);
        builder.Property("Packstidlabel").HasMaxLength(14);
        builder.Property("Artpackungmassid").HasMaxLength(14);
        builder.Property("Artstueckmassid").HasMaxLength(14);
        // A length of 1 allows a single character, as here and for Artabcstellplatz further down.
        builder.Property("Artabc").HasMaxLength(1);
        builder.Property("Artbemerkung").HasMaxLength(500);
        builder.Property("Artaenderindex").HasMaxLength(20);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Gefahridtunnelkode").HasMaxLength(14);
        // The 4000-character columns are Artbezeichnung, Artbezeichnungnohtml, Artbemerkungverp,
        // Artbemerkungverp2 and Artdefinitionuntersn. No other column here goes above 500.
        builder.Property("Artbezeichnung").HasMaxLength(4000);
        builder.Property("Artbezeichnungnohtml").HasMaxLength(4000);
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Spralternativesprid").HasMaxLength(3);
        builder.Property("Packstidtypbeutel").HasMaxLength(14);
        builder.Property("Teuzuid").HasMaxLength(14);
        builder.Property("Artteuzumassid").HasMaxLength(14);
        builder.Property("Teuzuid2").HasMaxLength(14);
        builder.Property("Artteuzu2massid").HasMaxLength(14);
        builder.Property("Teuzuid3").HasMaxLength(14);
        builder.Property("Artteuzu3massid").HasMaxLength(14);
        builder.Property("Lifofifogrpartid").HasMaxLength(14);
        builder.Property("Massid2").HasMaxLength(14);
        builder.Property("Gefahridbefoerderkategorie").HasMaxLength(14);
        builder.Property("Sdbid").HasMaxLength(14);
        builder.Property("Zaehltypidsmvertrabrechn").HasMaxLength(14);
        builder.Property("Artidsmvertrverrechn").HasMaxLength(14);
        builder.Property("Artsortierung").HasMaxLength(200);
        builder.Property("Artgruppierung").HasMaxLength(200);
        builder.Property("Packstidtyppalette").HasMaxLength(14);
        builder.Property("Packstidtypinnenkarton").HasMaxLength(14);
        builder.Property("Artbemerkungverp").HasMaxLength(4000);
        builder.Property("Artbemerkungverp2").HasMaxLength(4000);
        builder.Property("Artzeichnung").HasMaxLength(100);
        builder.Property("Artabcstellplatz").HasMaxLength(1);
        builder.Property("Artmatrixhauptartid").HasMaxLength(14);
        builder.Property("Artmatrixmerkwertid1").HasMaxLength(14);
        builder.Property("Artmatrixmerkwertid2").HasMaxLength(14);
        builder.Property("Bstdrtid").HasMaxLength(14);
        // A length of 35 appears only for Artcodicetipo and Artcodicevalore.
        builder.Property("Artcodicetipo").HasMaxLength(35);
        builder.Property("Artcodicevalore").HasMaxLength(35);
        builder.Property("Artitscopepuid").HasMaxLength(50);
        builder.Property("Artitscopedeeplink").HasMaxLength(200);
        builder.Property("Untersnetikettypid").HasMaxLength(14);
        builder.Property("Artdefinitionuntersn").HasMaxLength(4000);
        builder.Property("Artuntersnformatdatum").HasMaxLength(100);
        builder.Property("Artcopurl").HasMaxLength(200);
        builder.Property("Artcsrcproductid").HasMaxLength(50);
        // This is the last mapping. Any ViewArtikelDb property not named in Configure keeps EF
        // Core's type conventions and gets no length from this method.
        builder.Property("Externalapiartid").HasMaxLength(100);
    }
}
