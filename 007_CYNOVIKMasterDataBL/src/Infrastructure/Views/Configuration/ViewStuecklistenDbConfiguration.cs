/*
 * Describes to Entity Framework Core how the ViewStuecklistenDb type maps onto the database object
 * VIEWSTUECKLISTEN. The mapping is keyless, so rows come back as read-only query results. Each
 * column is set up by its string property name, and only a maximum length is set for it. Types,
 * nullability and column names are left to EF's conventions.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Views;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.Text.Json.Nodes;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views.Configuration
{
    /// <summary>
    /// EF picks this class up as the configuration for ViewStuecklistenDb when the model is built,
    /// for example through ApplyConfiguration or an assembly scan.
    /// </summary>
    public class ViewStuecklistenDbConfiguration : IEntityTypeConfiguration<ViewStuecklistenDb>
    {
        /// <summary>
        /// Called once while the model is built, not per query, so changes here take effect only in
        /// a newly built model.
        /// </summary>
        public void Configure(EntityTypeBuilder<ViewStuecklistenDb> builder)
        {
            // HasNoKey means EF never tracks these rows and cannot insert, update or delete them.
            // Queries can only read them, and duplicate rows are returned as they come rather than
            // merged by identity.
            builder.ToTable("VIEWSTUECKLISTEN").HasNoKey();
            // Properties are matched by the string names against members of ViewStuecklistenDb. If
            // a member is renamed, the string here must change with it, or the length setting no
            // longer applies to that column.
            builder.Property("Stuid").HasMaxLength(14);
            builder.Property("Firmaid").HasMaxLength(3);
            builder.Property("Artmatrixid").HasMaxLength(14);
            builder.Property("Txtid").HasMaxLength(14);
            builder.Property("Stuzeichnung").HasMaxLength(100);
            builder.Property("Massid").HasMaxLength(14);
            builder.Property("Stuproduktionsanleitung1").HasMaxLength(4000);
            builder.Property("Stuproduktionsanleitung2").HasMaxLength(4000);
            builder.Property("Stuproduktionsanleitung3").HasMaxLength(4000);
            builder.Property("Stubemerkung").HasMaxLength(4000);
            builder.Property("Createuser").HasMaxLength(14);
            builder.Property("Updateuser").HasMaxLength(14);
            // The article columns from here on use the same lengths as the matching entries in
            // ViewStuecklistendetailDbConfiguration. Both views expose these article fields alike.
            builder.Property("Artid").HasMaxLength(14);
            builder.Property("Artmerkid1").HasMaxLength(14);
            builder.Property("Artmerkid2").HasMaxLength(14);
            builder.Property("Artmerkid3").HasMaxLength(14);
            builder.Property("Artmerkid4").HasMaxLength(14);
            builder.Property("Erloeskontoid").HasMaxLength(14);
            builder.Property("Erloeslizenzkontoid").HasMaxLength(14);
            builder.Property("Aufwandskontoid").HasMaxLength(14);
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
            // A length of 1 allows exactly one character; a length of 2, as for
            // Artintraursprungsland, allows two.
            builder.Property("Artabc").HasMaxLength(1);
            builder.Property("Artbemerkung").HasMaxLength(500);
            builder.Property("Gefahridtunnelkode").HasMaxLength(14);
            // The 4000-character text columns are the widest in this mapping. EF uses the length
            // as the column's size facet, for example when it sizes string parameters compared
            // against this column.
            builder.Property("Artbezeichnung").HasMaxLength(4000);
            builder.Property("Artbezeichnungnohtml").HasMaxLength(4000);
            builder.Property("Sprid").HasMaxLength(3);
            builder.Property("Spralternativesprid").HasMaxLength(3);
            builder.Property("Stubezeichnung").HasMaxLength(4000);
            builder.Property("Zusplid").HasMaxLength(14);
            builder.Property("Stplidproduktion").HasMaxLength(14);
            builder.Property("Artzeichnung").HasMaxLength(100);


        }
    }
}
