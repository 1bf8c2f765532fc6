/*
 * Maps the ArtikelNummernDb entity onto the ARTIKELNUMMERN table for Entity Framework Core,
 * covering column names, column types, lengths, key generation, concurrency and the outgoing
 * foreign keys. Configure runs once when the configuration is applied to the model builder, and
 * the resulting model is cached and shared by the contexts that use it. Properties given only a
 * type and length keep their property name as the column name, while the others are renamed to the
 * ArtNum-prefixed columns. The Char and Varchar2 types point at an Oracle schema, so fixed-length
 * identifiers come back blank-padded.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Article.Configuration
{
    /// <summary>
    /// Its only member is the Configure callback, and it keeps no state of its own.
    /// </summary>
    public class ArtikelNummernDbConfiguration : IEntityTypeConfiguration<ArtikelNummernDb>
    {
        /// <summary>
        /// Each builder call adds to the same entity model. Order only matters when a later call
        /// re-sets an earlier setting on the same property.
        /// </summary>
        public void Configure(EntityTypeBuilder<ArtikelNummernDb> builder)
        {
            builder.ToTable("ARTIKELNUMMERN");

            // The key is named by string rather than by lambda, so EF resolves the property called
            // ID by name when it builds the model.
            builder
            .HasKey("ID");
            // New entities get their key from RadixNewIdValueGenerator when they are added without
            // a key value. The column is CHAR(14), so a generated or assigned ID longer than 14
            // characters is rejected by the database, because EF Core does not check lengths on
            // save.
            builder
            .Property("ID")
            .HasColumnName("ArtNumID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is three characters wide, while every other *ID column in this table is
            // fourteen. Shorter values are padded, so "A1" is stored as "A1 ".
            builder
            .Property(x => x.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
            builder
            .Property(x => x.ArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            // Only the column is renamed here, so the column type and nullability come from the
            // CLR type by convention.
            builder
            .Property(x => x.SatzTyp)
            .HasColumnName("ArtNumSatzTyp");
            builder
            .Property(x => x.ArtMatrixID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            // Nummer is CHAR(30), so a 20-character number is read back with 10 trailing blanks.
            // Code that compares or displays it may need to trim.
            builder
            .Property(x => x.Nummer)
            .HasColumnName("ArtNumNummer")
            .HasColumnType("Char")
            .HasMaxLength(30);
            // VARCHAR2(4000) is not padded, unlike the Char columns.
            builder
            .Property(x => x.BezText)
            .HasColumnName("ArtNumBezText")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
            builder
            .Property(x => x.Lieferzeit)
            .HasColumnName("ArtNumLieferzeit");
            builder
            .Property(x => x.NummerSchablone)
            .HasColumnName("ArtNumNummerSchablone")
            .HasColumnType("Char")
            .HasMaxLength(30);
            builder
            .Property(x => x.HauptLieferant)
            .HasColumnName("ArtNumHauptLieferant");
            builder
            .Property(x => x.LetzterEKDatum)
            .HasColumnName("ArtNumLetzterEKDatum");
            builder
            .Property(x => x.LetzterEKPreis)
            .HasColumnName("ArtNumLetzterEKPreis");
            builder
            .Property(x => x.WaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            // EF adds the original UpdateCnt value to the WHERE clause of each UPDATE and DELETE.
            // If another writer has changed it, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. The check only detects conflicts if the stored value
            // changes on every write.
            builder
            .Property(x => x.UpdateCnt)
            .IsConcurrencyToken();
            builder
            .Property(x => x.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.Produktionszeit)
            .HasColumnName("ArtNumProduktionszeit");
            builder
            .Property(x => x.HauptProduzent)
            .HasColumnName("ArtNumHauptProduzent");
            builder
            .Property(x => x.MinBestellMenge)
            .HasColumnName("ArtNumMinBestellMenge");
            builder
            .Property(x => x.ArtMassID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.LieferantGarGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.GarantieLieferant)
            .HasColumnName("ArtNumGarantieLieferant");
            builder
            .Property(x => x.ListenPreis)
            .HasColumnName("ArtNumListenPreis");
            builder
            .Property(x => x.LieferBuffer)
            .HasColumnName("ArtNumLieferBuffer");
            builder
            .Property(x => x.ProduktionBuffer)
            .HasColumnName("ArtNumProduktionBuffer");
            builder
            .Property(x => x.PackStIDTyp)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.PackStIDLabel)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.MengeVPK)
            .HasColumnName("ArtNumMengeVPK");
            builder
            .Property(x => x.BeutelVPK)
            .HasColumnName("ArtNumBeutelVPK");
            builder
            .Property(x => x.ProduktionBufferKal)
            .HasColumnName("ArtNumProduktionBufferKal");
            builder
            .Property(x => x.EtikettenAnzahl)
            .HasColumnName("ArtNumEtikettenAnzahl");
            builder
            .Property(x => x.EinheitenVerpackung)
            .HasColumnName("ArtNumEinheitenVerpackung");
            builder
            .Property(x => x.ProduktionszeitMinuten)
            .HasColumnName("ArtNumProduktionszeitMinuten");
            // The 500-character VARCHAR2 limit here is also used by StrOption1 to StrOption5
            // below.
            builder
            .Property(x => x.PackStBemerkung)
            .HasColumnName("ArtNumPackStBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
            // The second number and description repeat the widths of Nummer and BezText: CHAR(30)
            // and VARCHAR2(4000).
            builder
            .Property(x => x.Nummer2)
            .HasColumnName("ArtNumNummer2")
            .HasColumnType("Char")
            .HasMaxLength(30);
            builder
            .Property(x => x.BezText2)
            .HasColumnName("ArtNumBezText2")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
            builder
            .Property(x => x.ArtMassID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.ImportDatum)
            .HasColumnName("ArtNumImportDatum");
            builder
            .Property(x => x.PackStIDTypPalette)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.AnzKartoneProPalette)
            .HasColumnName("ArtNumAnzKartoneProPalette");
            builder
            .Property(x => x.PackStIDTypInnenkarton)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.MengeProInnenkarton)
            .HasColumnName("ArtNumMengeProInnenkarton");
            builder
            .Property(x => x.PackStIDTypBeutel)
            .HasColumnType("Char")
            .HasMaxLength(14);
            // For the NumOption and Option groups only the column names are set, so their types
            // come from the property types.
            builder
            .Property(x => x.NumOption1)
            .HasColumnName("ArtNumNumOption1");
            builder
            .Property(x => x.NumOption2)
            .HasColumnName("ArtNumNumOption2");
            builder
            .Property(x => x.NumOption3)
            .HasColumnName("ArtNumNumOption3");
            builder
            .Property(x => x.NumOption4)
            .HasColumnName("ArtNumNumOption4");
            builder
            .Property(x => x.NumOption5)
            .HasColumnName("ArtNumNumOption5");
            builder
            .Property(x => x.Option1)
            .HasColumnName("ArtNumOption1");
            builder
            .Property(x => x.Option2)
            .HasColumnName("ArtNumOption2");
            builder
            .Property(x => x.Option3)
            .HasColumnName("ArtNumOption3");
            builder
            .Property(x => x.Option4)
            .HasColumnName("ArtNumOption4");
            builder
            .Property(x => x.Option5)
            .HasColumnName("ArtNumOption5");
            builder
            .Property(x => x.StrOption1)
            .HasColumnName("ArtNumStrOption1")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
            builder
            .Property(x => x.StrOption2)
            .HasColumnName("ArtNumStrOption2")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
            builder
            .Property(x => x.StrOption3)
            .HasColumnName("ArtNumStrOption3")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
            builder
            .Property(x => x.StrOption4)
            .HasColumnName("ArtNumStrOption4")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
            builder
            .Property(x => x.StrOption5)
            .HasColumnName("ArtNumStrOption5")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
            builder
            .Property(x => x.MassLaenge)
            .HasColumnName("ArtNumMassLaenge");
            builder
            .Property(x => x.MassBreite)
            .HasColumnName("ArtNumMassBreite");
            builder
            .Property(x => x.MassHoehe)
            .HasColumnName("ArtNumMassHoehe");
            builder
            .Property(x => x.KlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.TxtID)
            .HasColumnType("Char")
            .HasMaxLength(14);
            // The column name is spelled ArtNumInAktiv, with a capital A, unlike the property name
            // Inaktiv.
            builder
            .Property(x => x.Inaktiv)
            .HasColumnName("ArtNumInAktiv");
            builder
            .Property(x => x.AutomatischBestellen)
            .HasColumnName("ArtNumAutomatischBestellen");
            builder
            .Property(x => x.SnGenerieren)
            .HasColumnName("ArtNumSnGenerieren");
            builder
            .Property(x => x.SortIDBezug)
            .HasColumnType("Char")
            .HasMaxLength(14);
            builder
            .Property(x => x.LiefBestand)
            .HasColumnName("ArtNumLiefBestand");
            builder
            .Property(x => x.Importiert)
            .HasColumnName("ArtNumImportiert");
            builder
            .Property(x => x.LiefBestandDatum)
            .HasColumnName("ArtNumLiefBestandDatum");
            builder
            .Property(x => x.BestellRythmus)
            .HasColumnName("ArtNumBestellRythmus");
            builder
            .Property(x => x.Lieferdauer)
            .HasColumnName("ArtNumLieferdauer");
            builder
            .Property(x => x.LetzteBestellung)
            .HasColumnName("ArtNumLetzteBestellung");
            builder
            .Property(x => x.NaechsteBestellung)
            .HasColumnName("ArtNumNaechsteBestellung");
            
            // Each relationship is one-way: WithMany() is given no inverse collection, so the
            // referenced entities expose no list of article numbers. The foreign key property
            // named in each call is what links the two tables.
            builder
                .HasOne(q => q.Artikel)
                .WithMany()
                .HasForeignKey(x => x.ArtID)
                ;
                
            builder
                .HasOne(q => q.Lieferanten_LiefID)
                .WithMany()
                .HasForeignKey(x => x.LiefID)
                ;
                
            builder
                .HasOne(q => q.Waehrungen)
                .WithMany()
                .HasForeignKey(x => x.WaehrID)
                ;
                
            builder
                .HasOne(q => q.ArtikelMasseinheiten)
                .WithMany()
                .HasForeignKey(x => x.ArtMassID)
                ;
                
            builder
                .HasOne(q => q.GarantieGruppen_LieferantGarGrpID)
                .WithMany()
                .HasForeignKey(x => x.LieferantGarGrpID)
                ;
                
            // This second link to ArtikelMasseinheiten uses its own foreign key, ArtMassID2, and
            // its own navigation, so EF keeps it apart from the ArtMassID relationship above.
            builder
                .HasOne(q => q.ArtikelMasseinheiten_ArtMassID2)
                .WithMany()
                .HasForeignKey(x => x.ArtMassID2)
                ;
                
            builder
                .HasOne(q => q.Klassifizierungen)
                .WithMany()
                .HasForeignKey(x => x.KlaID)
                ;
                
        }
    }
}
