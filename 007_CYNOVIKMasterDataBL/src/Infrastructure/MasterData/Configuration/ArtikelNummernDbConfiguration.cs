/*
 * Maps the ArtikelNummernDb entity onto the ARTIKELNUMMERN table for Entity Framework Core, which
 * calls Configure once while building its model. Most properties only get an ArtNum-prefixed
 * column name, a store type or a length. Properties left without HasColumnName keep their own name
 * as the column name. The 14-character Char columns hold IDs, and the last block declares one-way
 * references through several of them: article, supplier, customer, currency, two units, guarantee
 * group and classification. The key is generated on insert and UpdateCnt guards against concurrent
 * overwrites.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

public class ArtikelNummernDbConfiguration : IEntityTypeConfiguration<ArtikelNummernDb>
{
	public void Configure(EntityTypeBuilder<ArtikelNummernDb> builder)
	{
		builder.ToTable("ARTIKELNUMMERN");

		builder.HasKey(k => k.ID);

		// The key is stored as ArtNumID. EF Core takes a new value from RadixNewIdValueGenerator
		// when an added entity has no key set.
		builder.Property(p => p.ID)
			.HasColumnType("Char")
			.HasMaxLength(14)
			.HasColumnName("ArtNumID")
			.HasValueGenerator<RadixNewIdValueGenerator>();

		builder.Property(p => p.FirmaID)
			.HasColumnType("Char")
			.HasMaxLength(3);

		builder.Property(p => p.ArtID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.LiefID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.KunID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.SatzTyp)
			.HasColumnName("ArtNumSatzTyp");

		builder.Property(p => p.ArtMatrixID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		// Char is a fixed-width type, unlike the Varchar2 used for the text columns. Nummer,
		// NummerSchablone and Nummer2 all use a width of 30.
		builder.Property(p => p.Nummer)
			.HasColumnName("ArtNumNummer")
			.HasColumnType("Char")
			.HasMaxLength(30);

		// The description texts allow up to 4000 characters. PackStBemerkung and the StrOption
		// columns below are capped at 500.
		builder.Property(p => p.BezText)
			.HasColumnName("ArtNumBezText")
			.HasColumnType("Varchar2")
			.HasMaxLength(4000);

		builder.Property(p => p.Lieferzeit)
			.HasColumnName("ArtNumLieferzeit");

		builder.Property(p => p.NummerSchablone)
			.HasColumnName("ArtNumNummerSchablone")
			.HasColumnType("Char")
			.HasMaxLength(30);

		builder.Property(p => p.HauptLieferant)
			.HasColumnName("ArtNumHauptLieferant");

		// Properties configured with only a column name take their store type from the CLR
		// property type by EF Core convention. Changing such a property's type therefore changes
		// the column type the model expects.
		builder.Property(p => p.LetzterEKDatum)
			.HasColumnName("ArtNumLetzterEKDatum");

		builder.Property(p => p.LetzterEKPreis)
			.HasColumnName("ArtNumLetzterEKPreis");

		builder.Property(p => p.WaehrID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		// The loaded UpdateCnt goes into the WHERE clause of each update and delete. A row changed
		// by someone else matches nothing, and SaveChanges throws DbUpdateConcurrencyException.
		builder.Property(p => p.UpdateCnt)
			.IsConcurrencyToken();

		builder.Property(p => p.CreateUser)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.UpdateUser)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.Produktionszeit)
			.HasColumnName("ArtNumProduktionszeit");

		builder.Property(p => p.HauptProduzent)
			.HasColumnName("ArtNumHauptProduzent");

		builder.Property(p => p.MinBestellMenge)
			.HasColumnName("ArtNumMinBestellMenge");

		builder.Property(p => p.ArtMassID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.LieferantGarGrpID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.GarantieLieferant)
			.HasColumnName("ArtNumGarantieLieferant");

		builder.Property(p => p.ListenPreis)
			.HasColumnName("ArtNumListenPreis");

		builder.Property(p => p.LieferBuffer)
			.HasColumnName("ArtNumLieferBuffer");

		builder.Property(p => p.ProduktionBuffer)
			.HasColumnName("ArtNumProduktionBuffer");

		builder.Property(p => p.PackStIDTyp)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.PackStIDLabel)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.MengeVPK)
			.HasColumnName("ArtNumMengeVPK");

		builder.Property(p => p.BeutelVPK)
			.HasColumnName("ArtNumBeutelVPK");

		builder.Property(p => p.ProduktionBufferKal)
			.HasColumnName("ArtNumProduktionBufferKal");

		builder.Property(p => p.EtikettenAnzahl)
			.HasColumnName("ArtNumEtikettenAnzahl");

		builder.Property(p => p.EinheitenVerpackung)
			.HasColumnName("ArtNumEinheitenVerpackung");

		builder.Property(p => p.ProduktionszeitMinuten)
			.HasColumnName("ArtNumProduktionszeitMinuten");

		builder.Property(p => p.PackStBemerkung)
			.HasColumnName("ArtNumPackStBemerkung")
			.HasColumnType("Varchar2")
			.HasMaxLength(500);

		builder.Property(p => p.Nummer2)
			.HasColumnName("ArtNumNummer2")
			.HasColumnType("Char")
			.HasMaxLength(30);

		builder.Property(p => p.BezText2)
			.HasColumnName("ArtNumBezText2")
			.HasColumnType("Varchar2")
			.HasMaxLength(4000);

		builder.Property(p => p.ArtMassID2)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.ImportDatum)
			.HasColumnName("ArtNumImportDatum");

		builder.Property(p => p.PackStIDTypPalette)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.AnzKartoneProPalette)
			.HasColumnName("ArtNumAnzKartoneProPalette");

		builder.Property(p => p.PackStIDTypInnenkarton)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.MengeProInnenkarton)
			.HasColumnName("ArtNumMengeProInnenkarton");

		builder.Property(p => p.PackStIDTypBeutel)
			.HasColumnType("Char")
			.HasMaxLength(14);

		// The NumOption, Option and StrOption groups each have five members that differ only by
		// their suffix. Only the StrOption group gets an explicit Varchar2(500) type, while the
		// other two keep their convention-derived types.
		builder.Property(p => p.NumOption1)
			.HasColumnName("ArtNumNumOption1");

		builder.Property(p => p.NumOption2)
			.HasColumnName("ArtNumNumOption2");

		builder.Property(p => p.NumOption3)
			.HasColumnName("ArtNumNumOption3");

		builder.Property(p => p.NumOption4)
			.HasColumnName("ArtNumNumOption4");

		builder.Property(p => p.NumOption5)
			.HasColumnName("ArtNumNumOption5");

		builder.Property(p => p.Option1)
			.HasColumnName("ArtNumOption1");

		builder.Property(p => p.Option2)
			.HasColumnName("ArtNumOption2");

		builder.Property(p => p.Option3)
			.HasColumnName("ArtNumOption3");

		builder.Property(p => p.Option4)
			.HasColumnName("ArtNumOption4");

		builder.Property(p => p.Option5)
			.HasColumnName("ArtNumOption5");

		builder.Property(p => p.StrOption1)
			.HasColumnName("ArtNumStrOption1")
			.HasColumnType("Varchar2")
			.HasMaxLength(500);

		builder.Property(p => p.StrOption2)
			.HasColumnName("ArtNumStrOption2")
			.HasColumnType("Varchar2")
			.HasMaxLength(500);

		builder.Property(p => p.StrOption3)
			.HasColumnName("ArtNumStrOption3")
			.HasColumnType("Varchar2")
			.HasMaxLength(500);

		builder.Property(p => p.StrOption4)
			.HasColumnName("ArtNumStrOption4")
			.HasColumnType("Varchar2")
			.HasMaxLength(500);

		builder.Property(p => p.StrOption5)
			.HasColumnName("ArtNumStrOption5")
			.HasColumnType("Varchar2")
			.HasMaxLength(500);

		builder.Property(p => p.MassLaenge)
			.HasColumnName("ArtNumMassLaenge");

		builder.Property(p => p.MassBreite)
			.HasColumnName("ArtNumMassBreite");

		builder.Property(p => p.MassHoehe)
			.HasColumnName("ArtNumMassHoehe");

		builder.Property(p => p.KlaID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.TxtID)
			.HasColumnType("Char")
			.HasMaxLength(14);

		// The column name ArtNumInAktiv differs in letter case from the property Inaktiv.
		// HasColumnName uses the given string exactly as written.
		builder.Property(p => p.Inaktiv)
			.HasColumnName("ArtNumInAktiv");

		builder.Property(p => p.AutomatischBestellen)
			.HasColumnName("ArtNumAutomatischBestellen");

		builder.Property(p => p.SnGenerieren)
			.HasColumnName("ArtNumSnGenerieren");

		builder.Property(p => p.SortIDBezug)
			.HasColumnType("Char")
			.HasMaxLength(14);

		builder.Property(p => p.LiefBestand)
			.HasColumnName("ArtNumLiefBestand");

		builder.Property(p => p.Importiert)
			.HasColumnName("ArtNumImportiert");

		builder.Property(p => p.LiefBestandDatum)
			.HasColumnName("ArtNumLiefBestandDatum");

		builder.Property(p => p.BestellRythmus)
			.HasColumnName("ArtNumBestellRythmus");

		builder.Property(p => p.Lieferdauer)
			.HasColumnName("ArtNumLieferdauer");

		builder.Property(p => p.LetzteBestellung)
			.HasColumnName("ArtNumLetzteBestellung");

		builder.Property(p => p.NaechsteBestellung)
			.HasColumnName("ArtNumNaechsteBestellung");


		// Foreign Keys
		builder.HasOne<ArtikelDb>(f => f.Artikel)
			.WithMany()
			.HasForeignKey(fk => fk.ArtID);

		// HasOne with an empty WithMany declares a reference that has no collection on the other
		// side, so LieferantenDb gets no navigation back to these rows. The foreign key is named
		// explicitly rather than left to convention.
		builder.HasOne<LieferantenDb>(f => f.Lieferanten_LiefID)
			.WithMany()
			.HasForeignKey(fk => fk.LiefID);

		// Same one-way pattern for customers, keyed by KunID.
		builder.HasOne<KundenDb>(f => f.Kunden)
		.WithMany()
		.HasForeignKey(fk => fk.KunID);

		builder.HasOne<WaehrungenDb>(f => f.Waehrungen)
			.WithMany()
			.HasForeignKey(fk => fk.WaehrID);

		// ArtikelMasseinheitenDb is referenced twice, through ArtMassID here and ArtMassID2 below.
		// Giving each its own navigation and its own foreign key keeps EF Core from folding them
		// into one relationship.
		builder.HasOne<ArtikelMasseinheitenDb>(f => f.ArtikelMasseinheiten)
			.WithMany()
			.HasForeignKey(fk => fk.ArtMassID);

		builder.HasOne<GarantieGruppenDb>(o => o.GarantieGruppen_LieferantGarGrpID)
			.WithMany()
			.HasForeignKey(fk => fk.LieferantGarGrpID);

		builder.HasOne<ArtikelMasseinheitenDb>(f => f.ArtikelMasseinheiten_ArtMassID2)
			.WithMany()
			.HasForeignKey(fk => fk.ArtMassID2);


		// KlaID links to KlassifizierungenDb. TxtID, SortIDBezug, ArtMatrixID and the PackStID
		// columns are also 14 characters wide, but no relationship is declared for them in this
		// configuration.
		builder.HasOne<KlassifizierungenDb>(f => f.Klassifizierungen)
		.WithMany()
		.HasForeignKey(fk => fk.KlaID);

	}
}
