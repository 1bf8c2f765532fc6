/*
 * Maps the BestellungenBewegungenDb entity onto the BESTELLUNGENBEWEGUNGEN table for Entity
 * Framework Core, so queries and saves for that entity read and write these columns. One Configure
 * method does all the work while EF builds its model. It first sets the table and key, then gives
 * each property a column type, a length or a column name, and ends by declaring the entity's
 * single-valued relationships. Properties given an explicit name map to columns carrying a BestBew
 * prefix, and the rest keep EF's default of using the property name as the column name. The class
 * holds no state, and EF caches the model it helps build, so edits here only take effect when a
 * new model is built.
 */
using JalraRo.BL.EntityFrameworkCore;
using CYNOVIK.MasterData.BL.Infrastructure.Purchase;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;


namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration
{
	/// <summary>
	/// Implements EF Core's IEntityTypeConfiguration for a single entity type, which keeps the
	/// mapping outside the DbContext. It only takes effect once it is applied to a ModelBuilder,
	/// for example through ApplyConfiguration.
	/// </summary>
	public class BestellungenBewegungenDbConfiguration : IEntityTypeConfiguration<BestellungenBewegungenDb>
	{
		/// <summary>
		/// EF calls this once per model build with a builder scoped to BestellungenBewegungenDb,
		/// and each statement only adds metadata to that builder, so nothing here touches the
		/// database. The order of the property calls does not change the resulting columns. The
		/// relationships at the end reuse foreign key properties already configured above, so those
		/// keys take their column types and names from the earlier lines.
		/// </summary>
		public void Configure(EntityTypeBuilder<BestellungenBewegungenDb> builder)
		{
			// Without this call EF would name the table after the DbSet property or the entity
			// class, and the explicit name ties the entity to this table regardless of either.
			builder.ToTable("BESTELLUNGENBEWEGUNGEN");
			// ID is the sole primary key and EF tracks identity by it, so one context cannot track
			// two instances with the same ID at the same time.
			builder.HasKey(q => q.ID);

			// The key maps to the BestBewID column as a 14-character Char value, the same width as
			// most ID-like columns below. HasValueGenerator attaches the named generator, which EF
			// runs on the client when an entity is added while its key still holds the CLR
			// default. A caller that sets ID before adding the entity keeps its own value.
			builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("BestBewID").HasValueGenerator<JalraRo.Core.BL.EntityFrameworkCore.RadixNewIdValueGenerator>();

			// FirmaID is limited to 3 characters, while every other Char column in this file
			// allows 14. It has no HasColumnName, so its column is named FirmaID after the
			// property, and renaming the C# property would rename the mapped column.
			builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
			// BestID is the foreign key of the Bestellungen relationship declared at the end, so
			// each row points at one record of that entity through this column.
			builder.Property(q => q.BestID).HasColumnType("Char").HasMaxLength(14);
			// Each HasColumnName value in this file is BestBew followed by the property name, for
			// example Position maps to BestBewPosition. Renaming such a property keeps its column,
			// unlike the properties mapped by convention.
			builder.Property(q => q.Position).HasColumnName("BestBewPosition");
			builder.Property(q => q.MatrixPosition).HasColumnName("BestBewMatrixPosition");
			builder.Property(q => q.AufBewID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Erledigt).HasColumnName("BestBewErledigt");
			builder.Property(q => q.SortierDatum).HasColumnName("BestBewSortierDatum");
			builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
			// Free-text columns use Varchar2 with their own maximum lengths, here 20 characters,
			// and GegenStellplatz uses the same. EF Core does not check the length on SaveChanges,
			// so an over-long value is left to the database to reject.
			builder.Property(q => q.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("BestBewStellplatz");
			builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("BestBewGegenStellplatz");
			// ArtID is the foreign key of the Artikel navigation declared at the end. ArtMatrixID
			// and StuID beside it have no relationship configured in this file.
			builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LiefArtikelNummer).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("BestBewLiefArtikelNummer");
			// ZeilenText shares the largest width used here, 4000 characters, with Bemerkung,
			// ZeilenTextNoHTML and StrOption6 to StrOption10.
			builder.Property(q => q.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewZeilenText");
			builder.Property(q => q.MatrixText).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewMatrixText");
			// MassIDVPK1 is a plain Char(14) column here, but it also serves as the foreign key of
			// its own Masseinheiten navigation at the end, and MassIDVPK2 works the same way.
			builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.MengeVPK1).HasColumnName("BestBewMengeVPK1");
			builder.Property(q => q.LagerMengeVPK1).HasColumnName("BestBewLagerMengeVPK1");
			builder.Property(q => q.UmrechnungVPK1).HasColumnName("BestBewUmrechnungVPK1");
			builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.MengeVPK2).HasColumnName("BestBewMengeVPK2");
			builder.Property(q => q.LagerMengeVPK2).HasColumnName("BestBewLagerMengeVPK2");
			builder.Property(q => q.UmrechnungVPK2).HasColumnName("BestBewUmrechnungVPK2");
			// MassID is the foreign key behind the unsuffixed Masseinheiten navigation. The other
			// unit IDs use suffixed navigation names so that each relationship to the same
			// principal type is distinct.
			builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Menge).HasColumnName("BestBewMenge");
			builder.Property(q => q.LagerMenge).HasColumnName("BestBewLagerMenge");
			builder.Property(q => q.MengeGeliefert).HasColumnName("BestBewMengeGeliefert");
			builder.Property(q => q.PreisMass).HasColumnName("BestBewPreisMass");
			builder.Property(q => q.PreisEinheit).HasColumnName("BestBewPreisEinheit");
			// Amounts come in OW and HW pairs, each stored in its own column. This mapping neither
			// computes nor defaults either value of a pair, so the two stay consistent only if the
			// writing code sets both.
			builder.Property(q => q.PreisOW).HasColumnName("BestBewPreisOW");
			builder.Property(q => q.PreisHW).HasColumnName("BestBewPreisHW");
			builder.Property(q => q.PreisInklOW).HasColumnName("BestBewPreisInklOW");
			builder.Property(q => q.PreisInklHW).HasColumnName("BestBewPreisInklHW");
			builder.Property(q => q.PreisEingabeInkl).HasColumnName("BestBewPreisEingabeInkl");
			builder.Property(q => q.GesamtPreisOW).HasColumnName("BestBewGesamtPreisOW");
			builder.Property(q => q.GesamtPreisHW).HasColumnName("BestBewGesamtPreisHW");
			builder.Property(q => q.GesamtPreisInklOW).HasColumnName("BestBewGesamtPreisInklOW");
			builder.Property(q => q.GesamtPreisInklHW).HasColumnName("BestBewGesamtPreisInklHW");
			builder.Property(q => q.GesamtNettoOW).HasColumnName("BestBewGesamtNettoOW");
			builder.Property(q => q.GesamtNettoHW).HasColumnName("BestBewGesamtNettoHW");
			builder.Property(q => q.PreisIstGesamtpreis).HasColumnName("BestBewPreisIstGesamtpreis");
			builder.Property(q => q.ZeilenRabatt1).HasColumnName("BestBewZeilenRabatt1");
			builder.Property(q => q.ZeilenRabatt2).HasColumnName("BestBewZeilenRabatt2");
			builder.Property(q => q.ZeilenRabatt3).HasColumnName("BestBewZeilenRabatt3");
			builder.Property(q => q.ZeilenRabatt4).HasColumnName("BestBewZeilenRabatt4");
			builder.Property(q => q.ZeilenRabatt5).HasColumnName("BestBewZeilenRabatt5");
			builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("BestBewZeilenRabattAbsOW");
			builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("BestBewZeilenRabattAbsHW");
			builder.Property(q => q.WarenRabatt).HasColumnName("BestBewWarenRabatt");
			builder.Property(q => q.LizenzrechteOW).HasColumnName("BestBewLizenzrechteOW");
			builder.Property(q => q.LizenzrechteHW).HasColumnName("BestBewLizenzrechteHW");
			builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.WunschTerminDatum).HasColumnName("BestBewWunschTerminDatum");
			builder.Property(q => q.WunschTerminKW).HasColumnName("BestBewWunschTerminKW");
			builder.Property(q => q.WunschTerminKWJahr).HasColumnName("BestBewWunschTerminKWJahr");
			builder.Property(q => q.WunschTerminTage).HasColumnName("BestBewWunschTerminTage");
			builder.Property(q => q.TerminDatum).HasColumnName("BestBewTerminDatum");
			builder.Property(q => q.TerminKW).HasColumnName("BestBewTerminKW");
			builder.Property(q => q.TerminKWJahr).HasColumnName("BestBewTerminKWJahr");
			builder.Property(q => q.TerminTage).HasColumnName("BestBewTerminTage");
			builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AnzahlKolli).HasColumnName("BestBewAnzahlKolli");
			builder.Property(q => q.GewichtEinheit).HasColumnName("BestBewGewichtEinheit");
			builder.Property(q => q.VolumenEinheit).HasColumnName("BestBewVolumenEinheit");
			builder.Property(q => q.Gewicht).HasColumnName("BestBewGewicht");
			builder.Property(q => q.Volumen).HasColumnName("BestBewVolumen");
			builder.Property(q => q.SummenFeld).HasColumnName("BestBewSummenFeld");
			builder.Property(q => q.Editierbar).HasColumnName("BestBewEditierbar");
			builder.Property(q => q.Drucken).HasColumnName("BestBewDrucken");
			builder.Property(q => q.Uebertragen).HasColumnName("BestBewUebertragen");
			builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewBemerkung");
			// UpdateCnt becomes an optimistic concurrency token, so EF adds its originally loaded
			// value to the WHERE clause of UPDATE and DELETE statements. If no row matches,
			// SaveChanges throws DbUpdateConcurrencyException. This line does not increment the
			// value, so the check only catches a concurrent edit if writers change UpdateCnt on
			// every save. For example, two users load the row with UpdateCnt 5, and the first
			// saves it as 6. The second user's update still filters on 5, matches no row and
			// fails.
			builder.Property(q => q.UpdateCnt).IsConcurrencyToken(true);
			// CreateUser and UpdateUser use the same Char(14) format as the other IDs, but no
			// relationship is declared for them below, so the model treats them as plain values
			// without a navigation.
			builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ProdStuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Art).HasColumnName("BestBewArt");
			builder.Property(q => q.ProdID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VtsID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LieferantGarGrpID).HasColumnType("Char").HasMaxLength(14);
			// ZeilenTextNoHTML is a separate stored column with the same width as ZeilenText, and
			// this mapping does not fill it from ZeilenText.
			builder.Property(q => q.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewZeilenTextNoHTML");
			builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.PreisEbene).HasColumnName("BestBewPreisEbene");
			builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.IstBearbeitung).HasColumnName("BestBewIstBearbeitung");
			builder.Property(q => q.MaterialOW).HasColumnName("BestBewMaterialOW");
			builder.Property(q => q.MaterialHW).HasColumnName("BestBewMaterialHW");
			builder.Property(q => q.GesamtMaterialOW).HasColumnName("BestBewGesamtMaterialOW");
			builder.Property(q => q.GesamtMaterialHW).HasColumnName("BestBewGesamtMaterialHW");
			builder.Property(q => q.HerkunftBearbeitID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AufIDInfo).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AufBewIDInfo).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BestaetigtTermin).HasColumnName("BestBewBestaetigtTermin");
			builder.Property(q => q.ArtResDurchfuehren).HasColumnName("BestBewArtResDurchfuehren");
			// RBestBewID and RBestID, like most ID columns here, carry no HasOne call. This
			// configuration declares relationships only for the ten navigations at the end.
			builder.Property(q => q.RBestBewID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ImportPosition).HasColumnName("BestBewImportPosition");
			builder.Property(q => q.RBestID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AufStuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AufStuIDInfo).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Option1).HasColumnName("BestBewOption1");
			builder.Property(q => q.Option2).HasColumnName("BestBewOption2");
			builder.Property(q => q.Option3).HasColumnName("BestBewOption3");
			builder.Property(q => q.Option4).HasColumnName("BestBewOption4");
			builder.Property(q => q.Option5).HasColumnName("BestBewOption5");
			builder.Property(q => q.BestStuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.NumOption1).HasColumnName("BestBewNumOption1");
			builder.Property(q => q.NumOption2).HasColumnName("BestBewNumOption2");
			builder.Property(q => q.NumOption3).HasColumnName("BestBewNumOption3");
			builder.Property(q => q.NumOption4).HasColumnName("BestBewNumOption4");
			builder.Property(q => q.NumOption5).HasColumnName("BestBewNumOption5");
			// StrOption1 to StrOption5 allow 500 characters, while StrOption6 to StrOption10
			// further down allow 4000. A 600-character value therefore fits StrOption6 but not
			// StrOption1.
			builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewStrOption1");
			builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewStrOption2");
			builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewStrOption3");
			builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewStrOption4");
			builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewStrOption5");
			builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.DokZustandStatus).HasColumnName("BestBewDokZustandStatus");
			builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ProvisionProzent).HasColumnName("BestBewProvisionProzent");
			builder.Property(q => q.ProvisionAbsOW).HasColumnName("BestBewProvisionAbsOW");
			builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VaterSNID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ReservSNID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.JahresPraemie).HasColumnName("BestBewJahresPraemie");
			builder.Property(q => q.ExtraPraemie1).HasColumnName("BestBewExtraPraemie1");
			builder.Property(q => q.ExtraPraemie2).HasColumnName("BestBewExtraPraemie2");
			builder.Property(q => q.JahresPraemieOW).HasColumnName("BestBewJahresPraemieOW");
			builder.Property(q => q.ExtraPraemie1OW).HasColumnName("BestBewExtraPraemie1OW");
			builder.Property(q => q.ExtraPraemie2OW).HasColumnName("BestBewExtraPraemie2OW");
			builder.Property(q => q.JahresPraemieHW).HasColumnName("BestBewJahresPraemieHW");
			builder.Property(q => q.ExtraPraemie1HW).HasColumnName("BestBewExtraPraemie1HW");
			builder.Property(q => q.ExtraPraemie2HW).HasColumnName("BestBewExtraPraemie2HW");
			builder.Property(q => q.ZusZeilenRabatt1).HasColumnName("BestBewZusZeilenRabatt1");
			builder.Property(q => q.ZusZeilenRabatt2).HasColumnName("BestBewZusZeilenRabatt2");
			builder.Property(q => q.ZusZeilenRabatt3).HasColumnName("BestBewZusZeilenRabatt3");
			builder.Property(q => q.ZusZeilenRabatt4).HasColumnName("BestBewZusZeilenRabatt4");
			builder.Property(q => q.ZusZeilenRabatt5).HasColumnName("BestBewZusZeilenRabatt5");
			builder.Property(q => q.ExtraPraemieAbs1OW).HasColumnName("BestBewExtraPraemieAbs1OW");
			builder.Property(q => q.ExtraPraemieAbs1HW).HasColumnName("BestBewExtraPraemieAbs1HW");
			builder.Property(q => q.ExtraPraemieAbs1aOW).HasColumnName("BestBewExtraPraemieAbs1aOW");
			builder.Property(q => q.ExtraPraemieAbs1aHW).HasColumnName("BestBewExtraPraemieAbs1aHW");
			builder.Property(q => q.ExtraPraemieAbs2OW).HasColumnName("BestBewExtraPraemieAbs2OW");
			builder.Property(q => q.ExtraPraemieAbs2HW).HasColumnName("BestBewExtraPraemieAbs2HW");
			builder.Property(q => q.ExtraPraemie1a).HasColumnName("BestBewExtraPraemie1a");
			builder.Property(q => q.ZRabattAbsVPK1OW).HasColumnName("BestBewZRabattAbsVPK1OW");
			builder.Property(q => q.ZRabattAbsVPK1HW).HasColumnName("BestBewZRabattAbsVPK1HW");
			builder.Property(q => q.AnfID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AnfBewID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("BestBewTeuZuMengenEinheit");
			// BestBewTeuZuMassID already carries the prefix in its property name and has no
			// HasColumnName, so convention names its column BestBewTeuZuMassID. The TeuZu2 and
			// TeuZu3 unit IDs below are named the same way.
			builder.Property(q => q.BestBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.TeuZuEinzelGewicht).HasColumnName("BestBewTeuZuEinzelGewicht");
			builder.Property(q => q.TeuZuGesamtGewicht).HasColumnName("BestBewTeuZuGesamtGewicht");
			builder.Property(q => q.TeuZuGewichtEinheit).HasColumnName("BestBewTeuZuGewichtEinheit");
			builder.Property(q => q.TeuZuEinzelPreisOW).HasColumnName("BestBewTeuZuEinzelPreisOW");
			builder.Property(q => q.TeuZuEinzelPreisHW).HasColumnName("BestBewTeuZuEinzelPreisHW");
			builder.Property(q => q.TeuZuDiffGesamtOW).HasColumnName("BestBewTeuZuDiffGesamtOW");
			builder.Property(q => q.TeuZuDiffGesamtHW).HasColumnName("BestBewTeuZuDiffGesamtHW");
			builder.Property(q => q.MengeLadeliste).HasColumnName("BestBewMengeLadeliste");
			builder.Property(q => q.RscRepNummer).HasColumnName("BestBewRscRepNummer");
			builder.Property(q => q.DatumOption1).HasColumnName("BestBewDatumOption1");
			builder.Property(q => q.DatumOption2).HasColumnName("BestBewDatumOption2");
			builder.Property(q => q.DatumOption3).HasColumnName("BestBewDatumOption3");
			builder.Property(q => q.DatumOption4).HasColumnName("BestBewDatumOption4");
			builder.Property(q => q.DatumOption5).HasColumnName("BestBewDatumOption5");
			builder.Property(q => q.AbgrenzDatumVon).HasColumnName("BestBewAbgrenzDatumVon");
			builder.Property(q => q.AbgrenzDatumBis).HasColumnName("BestBewAbgrenzDatumBis");
			builder.Property(q => q.TeuZuNotPreisHW).HasColumnName("BestBewTeuZuNotPreisHW");
			builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.EingegangeneMenge).HasColumnName("BestBewEingegangeneMenge");
			// The TeuZu2 columns, and the TeuZu3 columns after them, repeat the TeuZu set field
			// for field with the same naming. Each set has its own unit foreign key, wired to its
			// own Masseinheiten navigation at the end.
			builder.Property(q => q.TeuZu2DiffGesamtHW).HasColumnName("BestBewTeuZu2DiffGesamtHW");
			builder.Property(q => q.TeuZu2DiffGesamtOW).HasColumnName("BestBewTeuZu2DiffGesamtOW");
			builder.Property(q => q.TeuZu2EinzelGewicht).HasColumnName("BestBewTeuZu2EinzelGewicht");
			builder.Property(q => q.TeuZu2EinzelPreisHW).HasColumnName("BestBewTeuZu2EinzelPreisHW");
			builder.Property(q => q.TeuZu2EinzelPreisOW).HasColumnName("BestBewTeuZu2EinzelPreisOW");
			builder.Property(q => q.TeuZu2GesamtGewicht).HasColumnName("BestBewTeuZu2GesamtGewicht");
			builder.Property(q => q.TeuZu2GewichtEinheit).HasColumnName("BestBewTeuZu2GewichtEinheit");
			builder.Property(q => q.BestBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("BestBewTeuZu2MengenEinheit");
			builder.Property(q => q.TeuZu2NotPreisHW).HasColumnName("BestBewTeuZu2NotPreisHW");
			builder.Property(q => q.TeuZu3DiffGesamtHW).HasColumnName("BestBewTeuZu3DiffGesamtHW");
			builder.Property(q => q.TeuZu3DiffGesamtOW).HasColumnName("BestBewTeuZu3DiffGesamtOW");
			builder.Property(q => q.TeuZu3EinzelGewicht).HasColumnName("BestBewTeuZu3EinzelGewicht");
			builder.Property(q => q.TeuZu3EinzelPreisHW).HasColumnName("BestBewTeuZu3EinzelPreisHW");
			builder.Property(q => q.TeuZu3EinzelPreisOW).HasColumnName("BestBewTeuZu3EinzelPreisOW");
			builder.Property(q => q.TeuZu3GesamtGewicht).HasColumnName("BestBewTeuZu3GesamtGewicht");
			builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("BestBewTeuZu3GewichtEinheit");
			builder.Property(q => q.BestBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("BestBewTeuZu3MengenEinheit");
			builder.Property(q => q.TeuZu3NotPreisHW).HasColumnName("BestBewTeuZu3NotPreisHW");
			builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
			// Snid is mapped by convention, so its column name uses the property's exact casing,
			// unlike VaterSNID and ReservSNID above.
			builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrBewID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrEinVerID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AdrIDVon).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AdrIDBis).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("BestBewZeichnung");
			builder.Property(q => q.ZeichnungAenderung).HasColumnName("BestBewZeichnungAenderung");
			builder.Property(q => q.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LagerBewIDVKRetour).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZustWareID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BeginnFremdbearbeitung).HasColumnName("BestBewBeginnFremdbearbeitung");
			builder.Property(q => q.Option6).HasColumnName("BestBewOption6");
			builder.Property(q => q.Option7).HasColumnName("BestBewOption7");
			builder.Property(q => q.Option8).HasColumnName("BestBewOption8");
			builder.Property(q => q.Option9).HasColumnName("BestBewOption9");
			builder.Property(q => q.Option10).HasColumnName("BestBewOption10");
			builder.Property(q => q.NumOption6).HasColumnName("BestBewNumOption6");
			builder.Property(q => q.NumOption7).HasColumnName("BestBewNumOption7");
			builder.Property(q => q.NumOption8).HasColumnName("BestBewNumOption8");
			builder.Property(q => q.NumOption9).HasColumnName("BestBewNumOption9");
			builder.Property(q => q.NumOption10).HasColumnName("BestBewNumOption10");
			// These five options use the 4000-character width, while the first five StrOption
			// columns are capped at 500.
			builder.Property(q => q.StrOption6).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewStrOption6");
			builder.Property(q => q.StrOption7).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewStrOption7");
			builder.Property(q => q.StrOption8).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewStrOption8");
			builder.Property(q => q.StrOption9).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewStrOption9");
			builder.Property(q => q.StrOption10).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("BestBewStrOption10");
			builder.Property(q => q.DatumOption6).HasColumnName("BestBewDatumOption6");
			builder.Property(q => q.DatumOption7).HasColumnName("BestBewDatumOption7");
			builder.Property(q => q.DatumOption8).HasColumnName("BestBewDatumOption8");
			builder.Property(q => q.DatumOption9).HasColumnName("BestBewDatumOption9");
			builder.Property(q => q.DatumOption10).HasColumnName("BestBewDatumOption10");
			builder.Property(q => q.MengeVorablieferschein).HasColumnName("BestBewMengeVorablieferschein");
			builder.Property(q => q.ArtNumDetID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SonderprID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VKRecBewIDSonderpreis).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Satztyp).HasColumnName("BestBewSatztyp");
			builder.Property(q => q.MengeTransfer).HasColumnName("BestBewMengeTransfer");
			// BestBewFremdbSrcBestBewID holds the ID of another row in this same table and is the
			// foreign key of the self-referencing relationship at the end. Its Char(14) width
			// matches the BestBewID key it points to.
			builder.Property(q => q.BestBewFremdbSrcBestBewID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BestBewFremdbSrcBestStuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.PrjID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Laenge).HasColumnName("BestBewLaenge");
			builder.Property(q => q.Breite).HasColumnName("BestBewBreite");
			builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LieferterminStatus).HasColumnName("BestBewLieferterminStatus");
			builder.Property(q => q.ExtraPraemie1b).HasColumnName("BestBewExtraPraemie1b");
			builder.Property(q => q.ExtraPraemieAbs1bOW).HasColumnName("BestBewExtraPraemieAbs1bOW");
			builder.Property(q => q.ExtraPraemieAbs1bHW).HasColumnName("BestBewExtraPraemieAbs1bHW");
			builder.Property(q => q.Abrechnungdatumvon).HasColumnName("BestBewAbrechnungdatumvon");
			builder.Property(q => q.AbrechnungDatumBis).HasColumnName("BestBewAbrechnungDatumBis");
			builder.Property(q => q.BerechnungVon).HasColumnName("BestBewBerechnungVon");
			builder.Property(q => q.BerechnungBis).HasColumnName("BestBewBerechnungBis");
			// ServiceKode allows up to 255 characters, a width that no other column in this file
			// uses.
			builder.Property(q => q.ServiceKode).HasColumnType("Varchar2").HasMaxLength(255).HasColumnName("BestBewServiceKode");
			builder.Property(q => q.SMvertrAktTyp).HasColumnName("BestBewSMvertrAktTyp");
			builder.Property(q => q.SMVertrAufteilAkt).HasColumnName("BestBewSMVertrAufteilAkt");
			builder.Property(q => q.SMVertrAufteilBemerk).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewSMVertrAufteilBemerk");
			builder.Property(q => q.SMVertraBewTagesPreis).HasColumnName("BestBewSMVertraBewTagesPreis");
			builder.Property(q => q.SMVertrBewPreisAnzeinhe).HasColumnName("BestBewSMVertrBewPreisAnzeinhe");
			builder.Property(q => q.SMVertrArtPerioden).HasColumnName("BestBewSMVertrArtPerioden");
			builder.Property(q => q.Bemerkung2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("BestBewBemerkung2");
			builder.Property(q => q.JahresPraemie2).HasColumnName("BestBewJahresPraemie2");
			builder.Property(q => q.AbweichungOrderReponse).HasColumnName("BestBewAbweichungOrderReponse");
			// Each relationship below is declared from this side only. HasOne names a reference
			// navigation on this entity, and WithMany() takes no argument, so the principal type
			// gets no collection of these rows. HasForeignKey binds each relationship to a
			// property already mapped above, keeping that property's column name and type.
			builder.HasOne(q => q.Bestellungen).WithMany().HasForeignKey(f => f.BestID);
			builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(f => f.ArtID);
			// Masseinheiten is the principal of six relationships here, one per unit ID. Naming
			// each foreign key explicitly means EF does not have to work out on its own which
			// column belongs to which navigation of the same type.
			builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(f => f.MassIDVPK1);
			builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(f => f.MassIDVPK2);
			builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(f => f.MassID);
			builder.HasOne(q => q.Masseinheiten_BestBewTeuZuMassID).WithMany().HasForeignKey(f => f.BestBewTeuZuMassID);
			builder.HasOne(q => q.Masseinheiten_BestBewTeuZu2MassID).WithMany().HasForeignKey(f => f.BestBewTeuZu2MassID);
			builder.HasOne(q => q.Masseinheiten_BestBewTeuZu3MassID).WithMany().HasForeignKey(f => f.BestBewTeuZu3MassID);
			// Artikel is reached through two navigations: Artikel by ArtID and
			// Artikel_HauptMatrixArtID by HauptMatrixArtID. Both can be set on one row and can
			// point at different articles.
			builder.HasOne(q => q.Artikel_HauptMatrixArtID).WithMany().HasForeignKey(f => f.HauptMatrixArtID);
			// Principal and dependent here are the same entity type, so including this navigation
			// loads a second BestellungenBewegungenDb instance, matched from
			// BestBewFremdbSrcBestBewID to its BestBewID key.
			builder.HasOne(q => q.BestellungenBewegungen_BestBewFremdbSrcBestBewID).WithMany().HasForeignKey(f => f.BestBewFremdbSrcBestBewID);
		}
	}
}
