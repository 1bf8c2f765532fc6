/*
 * Maps the VKLieferscheineStuecklistenDb entity onto the VKLIEFERSCHEINESTUECKLISTEN table through
 * the EF Core fluent API. EF Core calls Configure once while it builds the model. The column
 * types, lengths, names, key generation, concurrency token and relationships set here then shape
 * the SQL for every query and save of this entity. Properties without HasColumnName keep EF's
 * default column name, which is the property name. Seven foreign keys are tied to navigations on
 * this entity only, and the related entities get no collection back.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Has no effect until a DbContext applies it to its ModelBuilder, as with any
    /// IEntityTypeConfiguration&lt;T&gt;.
    /// </summary>
    public class VKLieferscheineStuecklistenDbConfiguration : IEntityTypeConfiguration<VKLieferscheineStuecklistenDb>
    {
        public void Configure(EntityTypeBuilder<VKLieferscheineStuecklistenDb> builder)
        {
            // Names the table explicitly, in upper case, so EF does not derive a name from the
            // DbSet or class.
            builder.ToTable("VKLIEFERSCHEINESTUECKLISTEN");
            // EF tracks entities by this single-column key, so two tracked instances with the same
            // ID conflict in one context.
            builder.HasKey(q => q.ID);

            // Char(14) is fixed width, so a 10-character ID is stored with 4 trailing spaces.
            // RadixNewIdValueGenerator supplies the ID when an entity is added with ID still at
            // its CLR default. An ID set beforehand is kept.
            builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("VKLfsStuID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is only 3 characters wide, unlike the 14-character IDs around it.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Position).HasColumnName("VKLfsStuPosition");
            builder.Property(q => q.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            // DepotID, ArtMatrixID, StuID and the other 14-character IDs that have no HasOne below
            // are plain columns in this model. EF neither joins nor loads anything through them.
            builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Varchar2 is variable length, so unlike the Char columns a short Stellplatz is not
            // padded.
            builder.Property(q => q.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("VKLfsStuStellplatz");
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
            // Each packaging unit, VPK1 and VPK2, has its own unit ID, quantity, stock quantity
            // and conversion column. Each unit ID also has its own navigation further down.
            builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeVPK1).HasColumnName("VKLfsStuMengeVPK1");
            builder.Property(q => q.LagerMengeVPK1).HasColumnName("VKLfsStuLagerMengeVPK1");
            builder.Property(q => q.UmrechnungVPK1).HasColumnName("VKLfsStuUmrechnungVPK1");
            builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeVPK2).HasColumnName("VKLfsStuMengeVPK2");
            builder.Property(q => q.LagerMengeVPK2).HasColumnName("VKLfsStuLagerMengeVPK2");
            builder.Property(q => q.UmrechnungVPK2).HasColumnName("VKLfsStuUmrechnungVPK2");
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Menge).HasColumnName("VKLfsStuMenge");
            builder.Property(q => q.LagerMenge).HasColumnName("VKLfsStuLagerMenge");
            builder.Property(q => q.PreisMass).HasColumnName("VKLfsStuPreisMass");
            builder.Property(q => q.PreisEinheit).HasColumnName("VKLfsStuPreisEinheit");
            builder.Property(q => q.PreisOW).HasColumnName("VKLfsStuPreisOW");
            builder.Property(q => q.PreisHW).HasColumnName("VKLfsStuPreisHW");
            builder.Property(q => q.GesamtPreisOW).HasColumnName("VKLfsStuGesamtPreisOW");
            builder.Property(q => q.GesamtPreisHW).HasColumnName("VKLfsStuGesamtPreisHW");
            builder.Property(q => q.ZeilenRabatt1).HasColumnName("VKLfsStuZeilenRabatt1");
            builder.Property(q => q.ZeilenRabatt2).HasColumnName("VKLfsStuZeilenRabatt2");
            builder.Property(q => q.ZeilenRabatt3).HasColumnName("VKLfsStuZeilenRabatt3");
            builder.Property(q => q.ZeilenRabatt4).HasColumnName("VKLfsStuZeilenRabatt4");
            builder.Property(q => q.ZeilenRabatt5).HasColumnName("VKLfsStuZeilenRabatt5");
            builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("VKLfsStuZeilenRabattAbsOW");
            builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("VKLfsStuZeilenRabattAbsHW");
            builder.Property(q => q.WarenRabatt).HasColumnName("VKLfsStuWarenRabatt");
            builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
            // EF adds the original UpdateCnt to the WHERE clause of every UPDATE and DELETE for
            // this row. If no row matches, SaveChanges throws DbUpdateConcurrencyException. If the
            // value is not changed on save, later writers still match the old value and see no
            // conflict.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeArt).HasColumnName("VKLfsStuMengeArt");
            builder.Property(q => q.MengeFaktor).HasColumnName("VKLfsStuMengeFaktor");
            builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
            // These column names start with VkLfsStu, with a lowercase k, unlike most columns
            // here. Keep the spelling as written, because providers that quote identifiers match
            // them case-sensitively.
            builder.Property(q => q.EKPreisOW).HasColumnName("VkLfsStuEKPreisOW");
            builder.Property(q => q.EKPreisHW).HasColumnName("VkLfsStuEKPreisHW");
            builder.Property(q => q.EKPreisSuche).HasColumnName("VkLfsStuEKPreisSuche");
            builder.Property(q => q.EKPreisProzTyp).HasColumnName("VkLfsStuEKPreisProzTyp");
            builder.Property(q => q.EKPreisProzent).HasColumnName("VkLfsStuEKPreisProzent");
            builder.Property(q => q.EKPreisAbsAufOW).HasColumnName("VkLfsStuEKPreisAbsAufOW");
            builder.Property(q => q.EKPreisAnwendung).HasColumnName("VkLfsStuEKPreisAnwendung");
            // EF Core does not truncate strings to HasMaxLength. A value longer than 500
            // characters reaches the database and fails there on save.
            builder.Property(q => q.EKPreisBemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VkLfsStuEKPreisBemerkung");
            builder.Property(q => q.LagerBuchung).HasColumnName("VKLfsStuLagerBuchung");
            builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VkLfsStuBemerkung");
            builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Option1).HasColumnName("VKLfsStuOption1");
            builder.Property(q => q.Option2).HasColumnName("VKLfsStuOption2");
            builder.Property(q => q.Option3).HasColumnName("VKLfsStuOption3");
            builder.Property(q => q.Option4).HasColumnName("VKLfsStuOption4");
            builder.Property(q => q.Option5).HasColumnName("VKLfsStuOption5");
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StdEKPreisOW).HasColumnName("VKLfsStuStdEKPreisOW");
            builder.Property(q => q.StdEKPreisHW).HasColumnName("VKLfsStuStdEKPreisHW");
            builder.Property(q => q.StandardZeile).HasColumnName("VKLfsStuStandardZeile");
            builder.Property(q => q.FrageID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufpreisProz).HasColumnName("VkLfsStuAufpreisProz");
            builder.Property(q => q.Laenge).HasColumnName("VkLfsStuLaenge");
            builder.Property(q => q.Breite).HasColumnName("VkLfsStuBreite");
            builder.Property(q => q.LagerAusgangManuell).HasColumnName("VKLfsStuLagerAusgangManuell");
            builder.Property(q => q.Markiert).HasColumnName("VKLfsStuMarkiert");
            builder.Property(q => q.Typ).HasColumnName("VKLfsStuTyp");
            builder.Property(q => q.FrageStuDetIDs).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("VKLfsStuFrageStuDetIDs");
            builder.Property(q => q.TonerEingebaut).HasColumnName("VKLfsStuTonerEingebaut");
            // The HTML line text and its NoHTML counterpart are both capped at 4000, which is the
            // largest standard Varchar2 length.
            builder.Property(q => q.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsStuZeilenText");
            builder.Property(q => q.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("VKLfsStuZeilenTextNoHTML");
            builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);

            // WithMany() without an argument makes each relationship one-directional. The foreign
            // key property named here holds the link, so setting VKLfsBewID alone is enough to
            // relate the row.
            builder.HasOne(q => q.VKLieferscheineBewegungen).WithMany().HasForeignKey(q => q.VKLfsBewID);
            builder.HasOne(q => q.LagerSchablonen).WithMany().HasForeignKey(q => q.LagerSchabID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // The two packaging-unit keys and MassID all point at Masseinheiten. Giving each its
            // own navigation keeps EF from folding them into one relationship.
            builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
            builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // Links the line to an AuftraegeStuecklisten row through AufStuID, in the same
            // one-directional way as the relationships above.
            builder.HasOne(q => q.AuftraegeStuecklisten).WithMany().HasForeignKey(q => q.AufStuID);
        }
    }
}
