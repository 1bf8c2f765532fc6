/*
 * Describes to Entity Framework Core how the ViewStuecklistendetailDb type maps onto the database
 * object VIEWSTUECKLISTENDETAIL. The mapping is keyless and read-only, like the one in
 * ViewStuecklistenDbConfiguration. The detail view repeats that view's article columns with the
 * same lengths. It adds line-level columns: its own Studetid, the Stuid it shares with the header
 * view, account-assignment IDs, several free-text and option fields, and filter and formula
 * strings. Only maximum lengths are configured here.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Text.Json.Nodes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    /// <summary>
    /// Applied to the model together with the header view's configuration; the two are independent
    /// and can be applied in either order.
    /// </summary>
    public class ViewStuecklistendetailDbConfiguration : IEntityTypeConfiguration<ViewStuecklistendetailDb>
    {
        public void Configure(EntityTypeBuilder<ViewStuecklistendetailDb> builder)
        {
            // Without a key, EF cannot track, update or delete these detail rows. Studetid is not
            // declared as a key either, so rows with equal Studetid values are not merged.
            builder.ToTable("VIEWSTUECKLISTENDETAIL").HasNoKey();
            // All ID-like columns, including Studetid, are 14 characters long, so an ID read from
            // one column always fits into any other 14-character ID column.
            builder.Property("Studetid").HasMaxLength(14);
            builder.Property("Firmaid").HasMaxLength(3);
            // Stuid has the same length, 14, as Stuid in the header view. A join or comparison
            // between detail and header rows on this column uses matching sizes.
            builder.Property("Stuid").HasMaxLength(14);
            builder.Property("Artmatrixid").HasMaxLength(14);
            builder.Property("Massidvpk1").HasMaxLength(14);
            builder.Property("Massidvpk2").HasMaxLength(14);
            builder.Property("Massid").HasMaxLength(14);
            builder.Property("Studetzeichnung").HasMaxLength(20);
            builder.Property("Studetabmessung").HasMaxLength(20);
            builder.Property("Studetprofil").HasMaxLength(20);
            builder.Property("Studetbemerkung").HasMaxLength(4000);
            builder.Property("Createuser").HasMaxLength(14);
            builder.Property("Updateuser").HasMaxLength(14);
            // From Artid down to Spralternativesprid the names and lengths repeat those of the
            // header view. A length change for one of these columns should therefore be made in
            // both configurations.
            builder.Property("Artid").HasMaxLength(14);
            builder.Property("Artmerkid1").HasMaxLength(14);
            builder.Property("Artmerkid2").HasMaxLength(14);
            builder.Property("Artmerkid3").HasMaxLength(14);
            builder.Property("Artmerkid4").HasMaxLength(14);
            // The revenue and expense accounts each come with four more 14-character IDs (koa,
            // koe, vts, zktr), which exist only in the detail view.
            builder.Property("Erloeskontoid").HasMaxLength(14);
            builder.Property("Erloeskoaid").HasMaxLength(14);
            builder.Property("Erloeskoeid").HasMaxLength(14);
            builder.Property("Erloesvtsid").HasMaxLength(14);
            builder.Property("Erloeszktrid").HasMaxLength(14);
            builder.Property("Erloeslizenzkontoid").HasMaxLength(14);
            builder.Property("Aufwandskontoid").HasMaxLength(14);
            builder.Property("Aufwandkoaid").HasMaxLength(14);
            builder.Property("Aufwandkoeid").HasMaxLength(14);
            builder.Property("Aufwandvtsid").HasMaxLength(14);
            builder.Property("Aufwandzktrid").HasMaxLength(14);
            builder.Property("Mwstid").HasMaxLength(14);
            builder.Property("Ekmwstid").HasMaxLength(14);
            builder.Property("Herstellid").HasMaxLength(14);
            builder.Property("Gefahrid").HasMaxLength(14);
            builder.Property("Artlaengemassid").HasMaxLength(14);
            builder.Property("Artbreitemassid").HasMaxLength(14);
            builder.Property("Arthoehemassid").HasMaxLength(14);
            builder.Property("Artkode").HasMaxLength(30);
            builder.Property("Artkodealt").HasMaxLength(30);
            builder.Property("Artsuchtext").HasMaxLength(30);
            builder.Property("Artbarcode").HasMaxLength(20);
            builder.Property("Artsortierfeld").HasMaxLength(30);
            builder.Property("Artkatalog").HasMaxLength(30);
            builder.Property("Artmodell").HasMaxLength(30);
            builder.Property("Artattribut1").HasMaxLength(100);
            builder.Property("Artattribut2").HasMaxLength(100);
            builder.Property("Herstellergargrpid").HasMaxLength(14);
            builder.Property("Kundegargrpid").HasMaxLength(14);
            builder.Property("Artunnummer").HasMaxLength(4);
            builder.Property("Intragrpid").HasMaxLength(14);
            builder.Property("Artintraursprungsland").HasMaxLength(2);
            builder.Property("Artsnvorspann").HasMaxLength(20);
            builder.Property("Artpackungmassid").HasMaxLength(14);
            builder.Property("Artstueckmassid").HasMaxLength(14);
            builder.Property("Artabc").HasMaxLength(1);
            builder.Property("Artbemerkung").HasMaxLength(500);
            builder.Property("Gefahridtunnelkode").HasMaxLength(14);
            builder.Property("Artbezeichnung").HasMaxLength(4000);
            builder.Property("Artbezeichnungnohtml").HasMaxLength(4000);
            builder.Property("Sprid").HasMaxLength(3);
            builder.Property("Spralternativesprid").HasMaxLength(3);
            // Studetbemerkung2 to 4 extend Studetbemerkung, which is configured further up, and
            // each holds up to 4000 characters.
            builder.Property("Studetbemerkung2").HasMaxLength(4000);
            builder.Property("Studetbemerkung3").HasMaxLength(4000);
            builder.Property("Studetbemerkung4").HasMaxLength(4000);
            builder.Property("Stplid").HasMaxLength(14);
            builder.Property("Snid").HasMaxLength(14);
            builder.Property("Frageid").HasMaxLength(14);
            builder.Property("Studetfragefilter").HasMaxLength(4000);
            builder.Property("Studetartikelfilter").HasMaxLength(4000);
            builder.Property("Stplidproduktion").HasMaxLength(14);
            builder.Property("Artzeichnung").HasMaxLength(100);
            // The five option strings share a length of 500, as does Studetmengenformel below.
            builder.Property("Studetstroption1").HasMaxLength(500);
            builder.Property("Studetstroption2").HasMaxLength(500);
            builder.Property("Studetstroption3").HasMaxLength(500);
            builder.Property("Studetstroption4").HasMaxLength(500);
            builder.Property("Studetstroption5").HasMaxLength(500);
            // Vaterstudetid has the same 14-character length as Studetid, so any Studetid value
            // fits into it.
            builder.Property("Vaterstudetid").HasMaxLength(14);
            builder.Property("Studetmengenformel").HasMaxLength(500);
            builder.Property("Studeteigfilter").HasMaxLength(4000);
            // Mitarbzeitvgid and Mitarbzeitvgidvorg are the last detail-only ID columns and follow
            // the same 14-character rule.
            builder.Property("Mitarbzeitvgid").HasMaxLength(14);
            builder.Property("Mitarbzeitvgidvorg").HasMaxLength(14);

        }
    }
}
