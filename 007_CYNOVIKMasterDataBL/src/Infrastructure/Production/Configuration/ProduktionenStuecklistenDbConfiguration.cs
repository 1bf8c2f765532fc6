/*
 * Maps the production bill-of-materials entity onto the PRODUKTIONENSTUECKLISTEN table for Entity
 * Framework Core. Configure sets the table, the key and its value generator, then column names,
 * types and lengths property by property, and last the one-way links to production, article, unit,
 * storage-place and time-record rows. EF Core reads this once while it builds the model, and every
 * later query or save of the entity uses the mapping. Properties given no column name keep their
 * own property name as the column name, and properties given no type use the provider's default
 * type.
 */
using CoreBL = JalraRo.Core.BL;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    /// <summary>
    /// One configuration object per entity type; the context applies it when the model is created.
    /// </summary>
    public class ProduktionenStuecklistenDbConfiguration : IEntityTypeConfiguration<ProduktionenStuecklistenDb>
    {
        /// <summary>
        /// Runs only while the model is built, so a change here alters the mapping of all reads and
        /// writes of this entity.
        /// </summary>
        public void Configure(EntityTypeBuilder<ProduktionenStuecklistenDb> builder)
        {
            // The table name is fixed here instead of taken from the DbSet or class name.
            builder.ToTable("PRODUKTIONENSTUECKLISTEN");
            builder.HasKey(q => q.ID);

            // The key column is a fixed-length 14-character Char. EF Core calls the value
            // generator when a new entity is added with its key still at the default value, so
            // callers need not fill ID themselves.
            builder.Property(q => q.ID).HasColumnName("ProdStuID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();

            // FirmaID is limited to 3 characters, unlike the 14-character reference columns.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
            // Columns that differ from the property name carry the ProdStu prefix; renaming a
            // property without keeping this call would point EF Core at a column that may not
            // exist.
            builder.Property(q => q.Position).HasColumnName("ProdStuPosition");
            builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
            // ArtMatrixID, StuID, HerkunftPreisID and DepotID are only sized here; no relationship
            // is configured for them, so EF Core loads no related rows through them.
            builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
            // The VPK1 and VPK2 groups each hold a unit reference, a quantity and a conversion
            // value, the same pattern as MassID with Menge further down.
            builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeVPK1).HasColumnName("ProdStuMengeVPK1");
            builder.Property(q => q.UmrechnungVPK1).HasColumnName("ProdStuUmrechnungVPK1");
            builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeVPK2).HasColumnName("ProdStuMengeVPK2");
            builder.Property(q => q.UmrechnungVPK2).HasColumnName("ProdStuUmrechnungVPK2");
            builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Menge).HasColumnName("ProdStuMenge");
            builder.Property(q => q.MengeArt).HasColumnName("ProdStuMengeArt");
            builder.Property(q => q.MengeFaktor).HasColumnName("ProdStuMengeFaktor");
            builder.Property(q => q.MengeAusVPK1).HasColumnName("ProdStuMengeAusVPK1");
            builder.Property(q => q.MengeAusVPK2).HasColumnName("ProdStuMengeAusVPK2");
            builder.Property(q => q.MengeAus).HasColumnName("ProdStuMengeAus");
            builder.Property(q => q.PreisMass).HasColumnName("ProdStuPreisMass");
            builder.Property(q => q.PreisEinheit).HasColumnName("ProdStuPreisEinheit");
            builder.Property(q => q.PreisHW).HasColumnName("ProdStuPreisHW");
            builder.Property(q => q.GesamtPreisHW).HasColumnName("ProdStuGesamtPreisHW");
            builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
            // Varchar2 text columns are variable-length; values longer than the stated length are
            // not accepted by the column.
            builder.Property(q => q.Zeichnung).HasColumnName("ProdStuZeichnung").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.Abmessung).HasColumnName("ProdStuAbmessung").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.Profil).HasColumnName("ProdStuProfil").HasColumnType("Varchar2").HasMaxLength(20);
            builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
            // The four Bemerkung columns and the five StrOption columns all allow up to 500
            // characters.
            builder.Property(q => q.Bemerkung).HasColumnName("ProdStuBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // EF Core adds the loaded UpdateCnt value to the WHERE clause of updates and deletes
            // and throws a concurrency exception when no row matches. This mapping does not make
            // EF Core change the value on save, so the saving code must do that for later writes
            // to be detected.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ExplosionVorschlag).HasColumnName("ProdStuExplosionVorschlag");
            builder.Property(q => q.Erledigt).HasColumnName("ProdStuErledigt");
            builder.Property(q => q.Beginn).HasColumnName("ProdStuBeginn");
            builder.Property(q => q.Reihenfolge).HasColumnName("ProdStuReihenfolge");
            builder.Property(q => q.MengeErledigt).HasColumnName("ProdStuMengeErledigt");
            builder.Property(q => q.Bemerkung2).HasColumnName("ProdStuBemerkung2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Zuschnitt).HasColumnName("ProdStuZuschnitt");
            builder.Property(q => q.StPlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Bemerkung3).HasColumnName("ProdStuBemerkung3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Bemerkung4).HasColumnName("ProdStuBemerkung4").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.UebernahmeSN).HasColumnName("ProdStuUebernahmeSN");
            builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.NumOption1).HasColumnName("ProdStuNumOption1");
            builder.Property(q => q.NumOption2).HasColumnName("ProdStuNumOption2");
            builder.Property(q => q.NumOption3).HasColumnName("ProdStuNumOption3");
            builder.Property(q => q.NumOption4).HasColumnName("ProdStuNumOption4");
            builder.Property(q => q.NumOption5).HasColumnName("ProdStuNumOption5");
            builder.Property(q => q.StplIDProduktion).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MengeAusschussEffektiv).HasColumnName("ProdStuMengeAusschussEffektiv");
            builder.Property(q => q.LagerAusgangManuell).HasColumnName("ProdStuLagerAusgangManuell");
            builder.Property(q => q.Option1).HasColumnName("ProdStuOption1");
            builder.Property(q => q.Option2).HasColumnName("ProdStuOption2");
            builder.Property(q => q.Option3).HasColumnName("ProdStuOption3");
            builder.Property(q => q.Option4).HasColumnName("ProdStuOption4");
            builder.Property(q => q.Option5).HasColumnName("ProdStuOption5");
            builder.Property(q => q.StrOption1).HasColumnName("ProdStuStrOption1").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption2).HasColumnName("ProdStuStrOption2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption3).HasColumnName("ProdStuStrOption3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption4).HasColumnName("ProdStuStrOption4").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StrOption5).HasColumnName("ProdStuStrOption5").HasColumnType("Varchar2").HasMaxLength(500);
            // The five Option, NumOption, StrOption and DatumOption groups are mapped the same way
            // and differ only in column name and, for strings, type and length.
            builder.Property(q => q.DatumOption1).HasColumnName("ProdStuDatumOption1");
            builder.Property(q => q.DatumOption2).HasColumnName("ProdStuDatumOption2");
            builder.Property(q => q.DatumOption3).HasColumnName("ProdStuDatumOption3");
            builder.Property(q => q.DatumOption4).HasColumnName("ProdStuDatumOption4");
            builder.Property(q => q.DatumOption5).HasColumnName("ProdStuDatumOption5");
            builder.Property(q => q.Typ).HasColumnName("ProdStuTyp");
            builder.Property(q => q.MengenRundungsArt).HasColumnName("ProdStuMengenRundungsArt");
            builder.Property(q => q.Provisorisch).HasColumnName("ProdStuProvisorisch");
            builder.Property(q => q.MitArbZeitVgID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MitArbZeitVgIDVorg).HasColumnType("Char").HasMaxLength(14);

            // Each HasOne().WithMany() gives a one-way link: this entity can load the related row,
            // but the related type gets no collection back.
            builder.HasOne(q => q.Produktionen).WithMany().HasForeignKey(q => q.ProdID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // Three links go to the same unit type; each has its own navigation and explicit
            // foreign key so EF Core does not pair them by convention.
            builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
            builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
            // The two storage-place links and the two time-record links below follow the same
            // rule: one navigation per foreign-key column.
            builder.HasOne(q => q.Stellplaetze_StPlID).WithMany().HasForeignKey(q => q.StPlID);
            builder.HasOne(q => q.Stellplaetze_StplIDProduktion).WithMany().HasForeignKey(q => q.StplIDProduktion);
            builder.HasOne(q => q.MitarbeiterZeitenVorgaenge).WithMany().HasForeignKey(q => q.MitArbZeitVgID);
            builder.HasOne(q => q.MitarbeiterZeitenVorgaenge_MitArbZeitVgIDVorg).WithMany().HasForeignKey(q => q.MitArbZeitVgIDVorg);
        }
    }
}
