/*
 * Maps the AngeboteStuecklistenDb entity onto the ANGEBOTESTUECKLISTEN table for Entity Framework
 * Core. EF Core calls Configure while it builds the model. The settings recorded there fix the
 * table and column names, store types and lengths, how new keys are generated, which column guards
 * against concurrent updates, and the six many-to-one relationships the navigation properties
 * follow. Queries, change tracking and SaveChanges all use this mapping, so any change here
 * changes the SQL EF Core sends to the existing table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    public class AngeboteStuecklistenDbConfiguration : IEntityTypeConfiguration<AngeboteStuecklistenDb>
    {
        /// <summary>
        /// Configure only records settings on the builder and touches no database. Calling Property
        /// again on the same property returns the same builder, so a later setting would override
        /// an earlier one.
        /// </summary>
        public void Configure(EntityTypeBuilder<AngeboteStuecklistenDb> builder)
        {
            // Properties with a HasColumnName call get an AngStu-prefixed column. Under EF Core's
            // default naming, the others keep their property name as the column name, so renaming
            // such a property also renames the column it reads.
            builder.ToTable("ANGEBOTESTUECKLISTEN");

            // ID is the single primary key. EF Core tracks entities by it, so one context cannot
            // track two instances with the same ID at once.
            builder.HasKey(_ => _.ID);

            // The ID is stored in column AngStuID as a 14-character Char. When an entity is added
            // with ID still null, RadixNewIdValueGenerator supplies the key. A value the caller
            // already set is kept.
            builder.Property(_ => _.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("AngStuID").HasValueGenerator<RadixNewIdValueGenerator>();

            // FirmaID is the only Char ID column here narrower than the 14 characters used by the
            // key and the other ID columns.
            builder.Property(_ => _.FirmaID).HasColumnType("Char").HasMaxLength(3);

            builder.Property(_ => _.AngBewID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(_ => _.Position).HasColumnName("AngStuPosition");
            builder.Property(_ => _.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.DepotID).HasColumnType("Char").HasMaxLength(14);

            // Varchar2, like Clob further down, is an Oracle store type. The store type string
            // names no length; HasMaxLength records the width in the model separately.
            builder.Property(_ => _.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("AngStuStellplatz");

            builder.Property(_ => _.ArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.StuID).HasColumnType("Char").HasMaxLength(14);

            builder.Property(_ => _.SortierDatum).HasColumnName("AngStuSortierDatum");
            // Each VPK group holds its own unit ID, Menge and Umrechnung columns. Each of the unit
            // IDs gets its own relationship at the end of Configure.
            builder.Property(_ => _.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.MengeVPK1).HasColumnName("AngStuMengeVPK1");
            builder.Property(_ => _.UmrechnungVPK1).HasColumnName("AngStuUmrechnungVPK1");
            builder.Property(_ => _.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.MengeVPK2).HasColumnName("AngStuMengeVPK2");
            builder.Property(_ => _.UmrechnungVPK2).HasColumnName("AngStuUmrechnungVPK2");
            builder.Property(_ => _.MassID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.Menge).HasColumnName("AngStuMenge");
            builder.Property(_ => _.MengeGeliefert).HasColumnName("AngStuMengeGeliefert");
            builder.Property(_ => _.MengeArt).HasColumnName("AngStuMengeArt");
            builder.Property(_ => _.MengeFaktor).HasColumnName("AngStuMengeFaktor");
            builder.Property(_ => _.PreisMass).HasColumnName("AngStuPreisMass");
            builder.Property(_ => _.PreisEinheit).HasColumnName("AngStuPreisEinheit");
            builder.Property(_ => _.PreisOW).HasColumnName("AngStuPreisOW");
            builder.Property(_ => _.PreisHW).HasColumnName("AngStuPreisHW");
            builder.Property(_ => _.GesamtPreisOW).HasColumnName("AngStuGesamtPreisOW");
            builder.Property(_ => _.GesamtPreisHW).HasColumnName("AngStuGesamtPreisHW");
            builder.Property(_ => _.ZeilenRabatt1).HasColumnName("AngStuZeilenRabatt1");
            builder.Property(_ => _.ZeilenRabatt2).HasColumnName("AngStuZeilenRabatt2");
            builder.Property(_ => _.ZeilenRabatt3).HasColumnName("AngStuZeilenRabatt3");
            builder.Property(_ => _.ZeilenRabatt4).HasColumnName("AngStuZeilenRabatt4");
            builder.Property(_ => _.ZeilenRabatt5).HasColumnName("AngStuZeilenRabatt5");
            builder.Property(_ => _.ZeilenRabattAbsOW).HasColumnName("AngStuZeilenRabattAbsOW");
            builder.Property(_ => _.ZeilenRabattAbsHW).HasColumnName("AngStuZeilenRabattAbsHW");
            builder.Property(_ => _.WarenRabatt).HasColumnName("AngStuWarenRabatt");
            builder.Property(_ => _.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.PreisAktID).HasColumnType("Char").HasMaxLength(14);
            // As a concurrency token, UpdateCnt's original value goes into the WHERE clause of
            // every UPDATE and DELETE for this row. When no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. Nothing in this mapping changes the value itself.
            builder.Property(_ => _.UpdateCnt).IsConcurrencyToken();

            builder.Property(_ => _.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            builder.Property(_ => _.EKPreisOW).HasColumnName("AngStuEKPreisOW");
            builder.Property(_ => _.EKPreisHW).HasColumnName("AngStuEKPreisHW");
            builder.Property(_ => _.EKPreisSuche).HasColumnName("AngStuEKPreisSuche");
            builder.Property(_ => _.EKPreisProzTyp).HasColumnName("AngStuEKPreisProzTyp");
            builder.Property(_ => _.EKPreisProzent).HasColumnName("AngStuEKPreisProzent");
            builder.Property(_ => _.EKPreisAbsAufOW).HasColumnName("AngStuEKPreisAbsAufOW");

            builder.Property(_ => _.EKPreisAnwendung).HasColumnName("AngStuEKPreisAnwendung");

            // Free-text columns use Varchar2 with explicit lengths of 20, 500 or 4000.
            builder.Property(_ => _.EKPreisBemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AngStuEKPreisBemerkung");
            builder.Property(_ => _.LagerBuchung).HasColumnName("AngStuLagerBuchung");

            builder.Property(_ => _.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AngStuBemerkung");

            builder.Property(_ => _.Erledigt).HasColumnName("AngStuErledigt");
            builder.Property(_ => _.ListenPreisOW).HasColumnName("AngStuListenPreisOW");
            builder.Property(_ => _.ListenPreisHW).HasColumnName("AngStuListenPreisHW");
            builder.Property(_ => _.StplID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.Option1).HasColumnName("AngStuOption1");
            builder.Property(_ => _.Option2).HasColumnName("AngStuOption2");
            builder.Property(_ => _.Option3).HasColumnName("AngStuOption3");
            builder.Property(_ => _.Option4).HasColumnName("AngStuOption4");
            builder.Property(_ => _.Option5).HasColumnName("AngStuOption5");
            builder.Property(_ => _.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.StdEKPreisOW).HasColumnName("AngStuStdEKPreisOW");
            builder.Property(_ => _.StdEKPreisHW).HasColumnName("AngStuStdEKPreisHW");
            builder.Property(_ => _.StandardZeile).HasColumnName("AngStuStandardZeile");
            builder.Property(_ => _.FrageID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.AufpreisProz).HasColumnName("AngStuAufpreisProz");
            builder.Property(_ => _.Laenge).HasColumnName("AngStuLaenge");
            builder.Property(_ => _.Breite).HasColumnName("AngStuBreite");
            builder.Property(_ => _.Markiert).HasColumnName("AngStuMarkiert");
            builder.Property(_ => _.Typ).HasColumnName("AngStuTyp");
            builder.Property(_ => _.FrageStuDetIDs).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("AngStuFrageStuDetIDs");
            builder.Property(_ => _.TonerEingebaut).HasColumnName("AngStuTonerEingebaut");
            builder.Property(_ => _.AnfID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.AnfBewID).HasColumnType("Char").HasMaxLength(14);
            // The 4000-character cap here matches the usual Oracle VARCHAR2 upper bound, so longer
            // text has to go into Clob columns such as the three that follow.
            builder.Property(_ => _.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AngStuZeilenText");
            builder.Property(_ => _.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("AngStuZeilenTextNoHTML");
            // These three Clob columns are mapped without HasMaxLength, so the model records no
            // length limit for them.
            builder.Property(_ => _.ZeilenAngebotsText).HasColumnType("Clob").HasColumnName("AngStuZeilenAngebotsText");
            builder.Property(_ => _.ZeilenAngTextNoHTML).HasColumnType("Clob").HasColumnName("AngStuZeilenAngTextNoHTML");
            builder.Property(_ => _.ZeilenTextGesamt).HasColumnType("Clob").HasColumnName("AngStuZeilenTextGesamt");
            builder.Property(_ => _.MitArbZeitVgID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.MitArbZeitVgIDVorg).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
            builder.Property(_ => _.SonderPrBewIDVK).HasColumnType("Char").HasMaxLength(14);

            // Each HasOne(...).WithMany() sets up a many-to-one relationship in which the
            // principal type exposes no collection back to these rows. HasForeignKey binds the
            // relationship to the existing ID property rather than a shadow key column.
            builder.HasOne(q => q.AngeboteBewegungen).WithMany().HasForeignKey(q => q.AngBewID);
            builder.HasOne(q => q.LagerSchablonen).WithMany().HasForeignKey(q => q.LagerSchabID);
            builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
            // Three navigations point at Masseinheiten. Their explicit foreign keys, MassIDVPK1,
            // MassIDVPK2 and MassID, keep the three relationships apart.
            builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
            builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
            // No IsRequired call is made, so whether each relationship is required or optional
            // follows the nullability of its foreign-key property.
            builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
        }
    }
}
