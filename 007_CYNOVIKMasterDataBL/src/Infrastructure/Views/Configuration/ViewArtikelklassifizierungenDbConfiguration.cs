/*
 * Maps the keyless entity ViewArtikelklassifizierungenDb onto VIEWARTIKELKLASSIFIZIERUNGEN for EF
 * Core and sets a maximum length on each listed string column by name. It only shapes the model:
 * rows are read through queries and are not saved back. Each name string must match a property of
 * the entity type, because the compiler does not check it.
 */
using System.Reflection.Emit;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using CYNOVIK.MasterData.BL.Infrastructure.Views;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration;

public class ViewArtikelklassifizierungenDbConfiguration : IEntityTypeConfiguration<ViewArtikelklassifizierungenDb>
{
   public void Configure(EntityTypeBuilder<ViewArtikelklassifizierungenDb> builder)
   {
        // HasNoKey is needed because no key is configured for the view. EF Core returns every
        // result row as an untracked object, so two identical rows both come back instead of being
        // merged by key.
        builder.ToTable("VIEWARTIKELKLASSIFIZIERUNGEN").HasNoKey();
        builder.Property("Kladefid").HasMaxLength(14);
        builder.Property("Kladefkode").HasMaxLength(6);
        builder.Property("Kladefbezeichnung1").HasMaxLength(30);
        builder.Property("Kladefbezeichnung2").HasMaxLength(30);
        builder.Property("Kladefbezeichnung3").HasMaxLength(30);
        // The level columns repeat one pattern for levels 1 through 10: three numbered bez columns
        // followed by an unnumbered one, all at 30 characters. Each level therefore spans four
        // lines, and the block ends at Kladefebene10bez.
        builder.Property("Kladefebene1bez1").HasMaxLength(30);
        builder.Property("Kladefebene1bez2").HasMaxLength(30);
        builder.Property("Kladefebene1bez3").HasMaxLength(30);
        builder.Property("Kladefebene1bez").HasMaxLength(30);
        builder.Property("Kladefebene2bez1").HasMaxLength(30);
        builder.Property("Kladefebene2bez2").HasMaxLength(30);
        builder.Property("Kladefebene2bez3").HasMaxLength(30);
        builder.Property("Kladefebene2bez").HasMaxLength(30);
        builder.Property("Kladefebene3bez1").HasMaxLength(30);
        builder.Property("Kladefebene3bez2").HasMaxLength(30);
        builder.Property("Kladefebene3bez3").HasMaxLength(30);
        builder.Property("Kladefebene3bez").HasMaxLength(30);
        builder.Property("Kladefebene4bez1").HasMaxLength(30);
        builder.Property("Kladefebene4bez2").HasMaxLength(30);
        builder.Property("Kladefebene4bez3").HasMaxLength(30);
        builder.Property("Kladefebene4bez").HasMaxLength(30);
        builder.Property("Kladefebene5bez1").HasMaxLength(30);
        builder.Property("Kladefebene5bez2").HasMaxLength(30);
        builder.Property("Kladefebene5bez3").HasMaxLength(30);
        builder.Property("Kladefebene5bez").HasMaxLength(30);
        builder.Property("Kladefebene6bez1").HasMaxLength(30);
        builder.Property("Kladefebene6bez2").HasMaxLength(30);
        builder.Property("Kladefebene6bez3").HasMaxLength(30);
        builder.Property("Kladefebene6bez").HasMaxLength(30);
        builder.Property("Kladefebene7bez1").HasMaxLength(30);
        builder.Property("Kladefebene7bez2").HasMaxLength(30);
        builder.Property("Kladefebene7bez3").HasMaxLength(30);
        builder.Property("Kladefebene7bez").HasMaxLength(30);
        builder.Property("Kladefebene8bez1").HasMaxLength(30);
        builder.Property("Kladefebene8bez2").HasMaxLength(30);
        builder.Property("Kladefebene8bez3").HasMaxLength(30);
        builder.Property("Kladefebene8bez").HasMaxLength(30);
        builder.Property("Kladefebene9bez1").HasMaxLength(30);
        builder.Property("Kladefebene9bez2").HasMaxLength(30);
        builder.Property("Kladefebene9bez3").HasMaxLength(30);
        builder.Property("Kladefebene9bez").HasMaxLength(30);
        builder.Property("Kladefebene10bez1").HasMaxLength(30);
        builder.Property("Kladefebene10bez2").HasMaxLength(30);
        builder.Property("Kladefebene10bez3").HasMaxLength(30);
        builder.Property("Kladefebene10bez").HasMaxLength(30);
        builder.Property("Kladefbezeichnung").HasMaxLength(30);
        builder.Property("Klaid").HasMaxLength(14);
        // Klakode1 to Klakode10 are ten columns, the same count as the levels above, and each
        // allows 12 characters.
        builder.Property("Klakode1").HasMaxLength(12);
        builder.Property("Klakode2").HasMaxLength(12);
        builder.Property("Klakode3").HasMaxLength(12);
        builder.Property("Klakode4").HasMaxLength(12);
        builder.Property("Klakode5").HasMaxLength(12);
        builder.Property("Klakode6").HasMaxLength(12);
        builder.Property("Klakode7").HasMaxLength(12);
        builder.Property("Klakode8").HasMaxLength(12);
        builder.Property("Klakode9").HasMaxLength(12);
        builder.Property("Klakode10").HasMaxLength(12);
        builder.Property("Txtid").HasMaxLength(14);
        builder.Property("Klagliederung").HasMaxLength(15);
        // Klabezeichnung is the only 4000-character column in this view, compared with 30 for the
        // Kladef description columns above.
        builder.Property("Klabezeichnung").HasMaxLength(4000);
        builder.Property("Sprid").HasMaxLength(3);
        builder.Property("Artklaid").HasMaxLength(14);
        // Artid and Firmaid use the same lengths, 14 and 3, as in ViewArtikelDbConfiguration. If
        // the length is changed in one view and not the other, the two models disagree for the
        // same column name.
        builder.Property("Artid").HasMaxLength(14);
        builder.Property("Firmaid").HasMaxLength(3);
        builder.Property("Createuser").HasMaxLength(14);
        builder.Property("Updateuser").HasMaxLength(14);
        builder.Property("Klaitscopeid").HasMaxLength(50);
        // Artklastroption1 to Artklastroption5 each allow 500 characters, the largest limit here
        // after Klabezeichnung.
        builder.Property("Artklastroption1").HasMaxLength(500);
        builder.Property("Artklastroption2").HasMaxLength(500);
        builder.Property("Artklastroption3").HasMaxLength(500);
        builder.Property("Artklastroption4").HasMaxLength(500);
        builder.Property("Artklastroption5").HasMaxLength(500);
    }
}
