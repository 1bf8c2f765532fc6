/*
 * Maps the EKLieferscheineBewegungenDb entity onto the EKLIEFERSCHEINEBEWEGUNGEN table for Entity
 * Framework Core. For each property it fixes the column name, the store type and the maximum
 * length. EF Core invokes Configure when a context applies this configuration while building its
 * model, and the class keeps no state of its own. Key generation, an optimistic concurrency check
 * on UpdateCnt and eleven single-reference relationships to other mapped entities are set up in
 * the same pass. Queries and saves through the context therefore depend on every name and type
 * declared here matching the real table.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration;
/// <summary>
/// Implements EF Core's IEntityTypeConfiguration contract, so the mapping lives outside the context
/// class and can be picked up by ApplyConfiguration or ApplyConfigurationsFromAssembly.
/// </summary>
public class EKLieferscheineBewegungenDbConfiguration : IEntityTypeConfiguration<EKLieferscheineBewegungenDb>
{
	/// <summary>
	/// Every call on builder below only records model metadata and nothing reaches the database
	/// here. The order of the Property calls does not decide column order in an existing table. A
	/// column named here that the table lacks shows up only at query or save time, as a database
	/// error.
	/// </summary>
	public void Configure(EntityTypeBuilder<EKLieferscheineBewegungenDb> builder)
	{
		// The table name is written in upper case and no schema argument is passed, so the model's
		// default schema, if one is set, applies.
		builder.ToTable("EKLIEFERSCHEINEBEWEGUNGEN");
		// Single-column key on ID; the anonymous type wrapping one member is equivalent to
		// HasKey(q => q.ID). Change tracking identifies rows by this value, so tracking two
		// instances with the same ID in one context raises an error.
		builder.HasKey(q => new { q.ID });

		// Property ID is stored in column EKLfsBewID, a Char with a 14-character maximum.
		// HasValueGenerator makes EF Core call RadixNewIdValueGenerator when an entity is added
		// while ID still holds its CLR default. Callers may therefore leave ID unset before Add,
		// and an ID set explicitly is kept.
		builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("EKLfsBewID").HasValueGenerator<RadixNewIdValueGenerator>();
		// Properties configured without HasColumnName, such as FirmaID here and most ...ID
		// references below, map to a column named exactly like the property by EF Core convention.
		// Most value columns instead get an explicit EKLfsBew prefix. CHAR columns are
		// blank-padded, so with a 3-character maximum a stored value of A1 reads back padded to
		// three characters.
		builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
		// EKLfsID is the foreign key of the EKLieferscheine relationship configured at the end of
		// this method. Its Char shape with a 14-character maximum matches the other 14-character
		// ID columns in this table.
		builder.Property(q => q.EKLfsID).HasColumnType("Char").HasMaxLength(14);
		// Scalar properties given only a column name, like Position, take their store type from
		// the provider's default mapping for the property's CLR type. Changing that CLR type
		// therefore changes the column type the model expects.
		builder.Property(q => q.Position).HasColumnName("EKLfsBewPosition");
		builder.Property(q => q.MatrixPosition).HasColumnName("EKLfsBewMatrixPosition");
		builder.Property(q => q.BestID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.BestBewID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.LagerBewID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14);
		// Stellplatz is the first Varchar2 column. Varchar2 is Oracle's variable-length string
		// type, so unlike the Char columns it stores values unpadded, here up to 20 characters.
		builder.Property(q => q.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("EKLfsBewStellplatz");
		builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("EKLfsBewGegenStellplatz");
		builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.ArtMatrixID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.LiefArtikelNummer).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("EKLfsBewLiefArtikelNummer");
		builder.Property(q => q.ZeilenText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewZeilenText");
		builder.Property(q => q.MatrixText).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewMatrixText");
		// MassIDVPK1 with MengeVPK1, LagerMengeVPK1 and UmrechnungVPK1 form one group. The group
		// repeats with the VPK2 suffix, and once more without a suffix starting at MassID. Each
		// group's MassID column is the foreign key of its own Masseinheiten navigation configured
		// at the end.
		builder.Property(q => q.MassIDVPK1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.MengeVPK1).HasColumnName("EKLfsBewMengeVPK1");
		builder.Property(q => q.LagerMengeVPK1).HasColumnName("EKLfsBewLagerMengeVPK1");
		builder.Property(q => q.UmrechnungVPK1).HasColumnName("EKLfsBewUmrechnungVPK1");
		builder.Property(q => q.MassIDVPK2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.MengeVPK2).HasColumnName("EKLfsBewMengeVPK2");
		builder.Property(q => q.LagerMengeVPK2).HasColumnName("EKLfsBewLagerMengeVPK2");
		builder.Property(q => q.UmrechnungVPK2).HasColumnName("EKLfsBewUmrechnungVPK2");
		builder.Property(q => q.MassID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.Menge).HasColumnName("EKLfsBewMenge");
		builder.Property(q => q.LagerMenge).HasColumnName("EKLfsBewLagerMenge");
		builder.Property(q => q.PreisMass).HasColumnName("EKLfsBewPreisMass");
		builder.Property(q => q.PreisEinheit).HasColumnName("EKLfsBewPreisEinheit");
		// From here most amount fields come in OW and HW pairs mapped to twin columns. The mapping
		// treats each pair as two independent columns and enforces no relation between them.
		builder.Property(q => q.PreisOW).HasColumnName("EKLfsBewPreisOW");
		builder.Property(q => q.PreisHW).HasColumnName("EKLfsBewPreisHW");
		builder.Property(q => q.BearbeitOW).HasColumnName("EKLfsBewBearbeitOW");
		builder.Property(q => q.BearbeitHW).HasColumnName("EKLfsBewBearbeitHW");
		builder.Property(q => q.PreisInklOW).HasColumnName("EKLfsBewPreisInklOW");
		builder.Property(q => q.PreisInklHW).HasColumnName("EKLfsBewPreisInklHW");
		builder.Property(q => q.BearbeitInklOW).HasColumnName("EKLfsBewBearbeitInklOW");
		builder.Property(q => q.BearbeitInklHW).HasColumnName("EKLfsBewBearbeitInklHW");
		builder.Property(q => q.PreisEingabeInkl).HasColumnName("EKLfsBewPreisEingabeInkl");
		builder.Property(q => q.GesamtPreisOW).HasColumnName("EKLfsBewGesamtPreisOW");
		builder.Property(q => q.GesamtPreisHW).HasColumnName("EKLfsBewGesamtPreisHW");
		builder.Property(q => q.GesamtBearbeitOW).HasColumnName("EKLfsBewGesamtBearbeitOW");
		builder.Property(q => q.GesamtBearbeitHW).HasColumnName("EKLfsBewGesamtBearbeitHW");
		builder.Property(q => q.GesamtPreisInklOW).HasColumnName("EKLfsBewGesamtPreisInklOW");
		builder.Property(q => q.GesamtPreisInklHW).HasColumnName("EKLfsBewGesamtPreisInklHW");
		builder.Property(q => q.GesamtBearbeitInklOW).HasColumnName("EKLfsBewGesamtBearbeitInklOW");
		builder.Property(q => q.GesamtBearbeitInklHW).HasColumnName("EKLfsBewGesamtBearbeitInklHW");
		builder.Property(q => q.GesamtNettoOW).HasColumnName("EKLfsBewGesamtNettoOW");
		builder.Property(q => q.GesamtNettoHW).HasColumnName("EKLfsBewGesamtNettoHW");
		builder.Property(q => q.GesamtBearbNettoOW).HasColumnName("EKLfsBewGesamtBearbNettoOW");
		builder.Property(q => q.GesamtBearbNettoHW).HasColumnName("EKLfsBewGesamtBearbNettoHW");
		builder.Property(q => q.PreisIstGesamtpreis).HasColumnName("EKLfsBewPreisIstGesamtpreis");
		// Five numbered line-discount columns follow, then the absolute amount as an OW and HW
		// pair. The ZusZeilenRabatt1 to 5 set further down uses the same numbering but lives in
		// separate columns.
		builder.Property(q => q.ZeilenRabatt1).HasColumnName("EKLfsBewZeilenRabatt1");
		builder.Property(q => q.ZeilenRabatt2).HasColumnName("EKLfsBewZeilenRabatt2");
		builder.Property(q => q.ZeilenRabatt3).HasColumnName("EKLfsBewZeilenRabatt3");
		builder.Property(q => q.ZeilenRabatt4).HasColumnName("EKLfsBewZeilenRabatt4");
		builder.Property(q => q.ZeilenRabatt5).HasColumnName("EKLfsBewZeilenRabatt5");
		builder.Property(q => q.ZeilenRabattAbsOW).HasColumnName("EKLfsBewZeilenRabattAbsOW");
		builder.Property(q => q.ZeilenRabattAbsHW).HasColumnName("EKLfsBewZeilenRabattAbsHW");
		builder.Property(q => q.WarenRabatt).HasColumnName("EKLfsBewWarenRabatt");
		// MwStID through KontoID are 14-character references stored under their own property
		// names. Unlike the ones with a HasOne call at the end, no relationship is configured for
		// them in this method, so here they are mapped only as plain column values.
		builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.HerkunftPreisID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.HerkunftBearbeitID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.HerkunftRabattID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.PreisAktID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.AnzahlKolli).HasColumnName("EKLfsBewAnzahlKolli");
		builder.Property(q => q.GewichtEinheit).HasColumnName("EKLfsBewGewichtEinheit");
		builder.Property(q => q.VolumenEinheit).HasColumnName("EKLfsBewVolumenEinheit");
		builder.Property(q => q.Gewicht).HasColumnName("EKLfsBewGewicht");
		builder.Property(q => q.Volumen).HasColumnName("EKLfsBewVolumen");
		builder.Property(q => q.SummenFeld).HasColumnName("EKLfsBewSummenFeld");
		builder.Property(q => q.Editierbar).HasColumnName("EKLfsBewEditierbar");
		builder.Property(q => q.Drucken).HasColumnName("EKLfsBewDrucken");
		builder.Property(q => q.Uebertragen).HasColumnName("EKLfsBewUebertragen");
		// Bemerkung1 allows 4000 characters and Bemerkung2 allows 500. 4000 is the standard
		// maximum size of an Oracle VARCHAR2 column.
		builder.Property(q => q.Bemerkung1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewBemerkung1");
		builder.Property(q => q.Bemerkung2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewBemerkung2");
		// UpdateCnt is an optimistic concurrency token. On SaveChanges, EF Core adds its original
		// value to the WHERE clause of each UPDATE and DELETE for this table. Suppose this context
		// read 4 and another session has since changed it to 5: no row matches, and
		// DbUpdateConcurrencyException is thrown. No value generation is configured for it here,
		// so the value written is whatever the entity holds.
		builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
		builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.KoaID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VtsID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.HerstellerGarGrpID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.LieferantGarGrpID).HasColumnType("Char").HasMaxLength(14);
		// ZeilenTextNoHTML has the same 4000-character limit as ZeilenText.
		builder.Property(q => q.ZeilenTextNoHTML).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewZeilenTextNoHTML");
		builder.Property(q => q.PreisEbene).HasColumnName("EKLfsBewPreisEbene");
		builder.Property(q => q.StplID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.GegenStplID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.IstBearbeitung).HasColumnName("EKLfsBewIstBearbeitung");
		builder.Property(q => q.MaterialOW).HasColumnName("EKLfsBewMaterialOW");
		builder.Property(q => q.MaterialHW).HasColumnName("EKLfsBewMaterialHW");
		builder.Property(q => q.GesamtMaterialOW).HasColumnName("EKLfsBewGesamtMaterialOW");
		builder.Property(q => q.GesamtMaterialHW).HasColumnName("EKLfsBewGesamtMaterialHW");
		builder.Property(q => q.ImportPosition).HasColumnName("EKLfsBewImportPosition");
		builder.Property(q => q.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
		// IcID is a 14-character reference that, unlike its neighbours, also carries the EKLfsBew
		// prefix in its column name. The column is therefore EKLfsBewIcID, not IcID.
		builder.Property(q => q.IcID).HasColumnType("Char").HasMaxLength(14).HasColumnName("EKLfsBewIcID");
		// Generic option slots follow: Option, NumOption, StrOption and DatumOption columns
		// numbered 1 to 5 here, with 6 to 10 added further down. All of them except StrOption take
		// their store type from the CLR type.
		builder.Property(q => q.Option1).HasColumnName("EKLfsBewOption1");
		builder.Property(q => q.Option2).HasColumnName("EKLfsBewOption2");
		builder.Property(q => q.Option3).HasColumnName("EKLfsBewOption3");
		builder.Property(q => q.Option4).HasColumnName("EKLfsBewOption4");
		builder.Property(q => q.Option5).HasColumnName("EKLfsBewOption5");
		builder.Property(q => q.NumOption1).HasColumnName("EKLfsBewNumOption1");
		builder.Property(q => q.NumOption2).HasColumnName("EKLfsBewNumOption2");
		builder.Property(q => q.NumOption3).HasColumnName("EKLfsBewNumOption3");
		builder.Property(q => q.NumOption4).HasColumnName("EKLfsBewNumOption4");
		builder.Property(q => q.NumOption5).HasColumnName("EKLfsBewNumOption5");
		// StrOption1 to 5 are capped at 500 characters, while StrOption6 to 10 further down allow
		// 4000. A 600-character value that fits slot 7 would therefore not fit slot 2.
		builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewStrOption1");
		builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewStrOption2");
		builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewStrOption3");
		builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewStrOption4");
		builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewStrOption5");
		builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.ZktrID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.LagerBetrOW).HasColumnName("EKLfsBewLagerBetrOW");
		builder.Property(q => q.LagerBetrHW).HasColumnName("EKLfsBewLagerBetrHW");
		builder.Property(q => q.ProvisionProzent).HasColumnName("EKLfsBewProvisionProzent");
		builder.Property(q => q.ProvisionAbsOW).HasColumnName("EKLfsBewProvisionAbsOW");
		builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VaterSNID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.ReservSNID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.KommStatus).HasColumnName("EKLfsBewKommStatus");
		builder.Property(q => q.JahresPraemie).HasColumnName("EKLfsBewJahresPraemie");
		builder.Property(q => q.ExtraPraemie1).HasColumnName("EKLfsBewExtraPraemie1");
		builder.Property(q => q.ExtraPraemie2).HasColumnName("EKLfsBewExtraPraemie2");
		builder.Property(q => q.JahresPraemieOW).HasColumnName("EKLfsBewJahresPraemieOW");
		builder.Property(q => q.ExtraPraemie1OW).HasColumnName("EKLfsBewExtraPraemie1OW");
		builder.Property(q => q.ExtraPraemie2OW).HasColumnName("EKLfsBewExtraPraemie2OW");
		builder.Property(q => q.JahresPraemieHW).HasColumnName("EKLfsBewJahresPraemieHW");
		builder.Property(q => q.ExtraPraemie1HW).HasColumnName("EKLfsBewExtraPraemie1HW");
		builder.Property(q => q.ExtraPraemie2HW).HasColumnName("EKLfsBewExtraPraemie2HW");
		builder.Property(q => q.ZusZeilenRabatt1).HasColumnName("EKLfsBewZusZeilenRabatt1");
		builder.Property(q => q.ZusZeilenRabatt2).HasColumnName("EKLfsBewZusZeilenRabatt2");
		builder.Property(q => q.ZusZeilenRabatt3).HasColumnName("EKLfsBewZusZeilenRabatt3");
		builder.Property(q => q.ZusZeilenRabatt4).HasColumnName("EKLfsBewZusZeilenRabatt4");
		builder.Property(q => q.ZusZeilenRabatt5).HasColumnName("EKLfsBewZusZeilenRabatt5");
		builder.Property(q => q.ExtraPraemie1a).HasColumnName("EKLfsBewExtraPraemie1a");
		builder.Property(q => q.ExtraPraemieAbs1OW).HasColumnName("EKLfsBewExtraPraemieAbs1OW");
		builder.Property(q => q.ExtraPraemieAbs1HW).HasColumnName("EKLfsBewExtraPraemieAbs1HW");
		builder.Property(q => q.ExtraPraemieAbs1aOW).HasColumnName("EKLfsBewExtraPraemieAbs1aOW");
		builder.Property(q => q.ExtraPraemieAbs1aHW).HasColumnName("EKLfsBewExtraPraemieAbs1aHW");
		builder.Property(q => q.ExtraPraemieAbs2OW).HasColumnName("EKLfsBewExtraPraemieAbs2OW");
		builder.Property(q => q.ExtraPraemieAbs2HW).HasColumnName("EKLfsBewExtraPraemieAbs2HW");
		builder.Property(q => q.ZRabattAbsVPK1OW).HasColumnName("EKLfsBewZRabattAbsVPK1OW");
		builder.Property(q => q.ZRabattAbsVPK1HW).HasColumnName("EKLfsBewZRabattAbsVPK1HW");
		// TeuZuID begins the first of three parallel TeuZu groups, and the second and third repeat
		// its fields with TeuZu2 and TeuZu3 in their names. Their reference properties, however,
		// are TeuZuID2 and TeuZuID3, with the digit at the end.
		builder.Property(q => q.TeuZuID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.TeuZuMengenEinheit).HasColumnName("EKLfsBewTeuZuMengenEinheit");
		// This property name already starts with EKLfsBew, so the convention-based column name is
		// EKLfsBewTeuZuMassID without any HasColumnName call. The TeuZu2 and TeuZu3 variants
		// follow the same pattern.
		builder.Property(q => q.EKLfsBewTeuZuMassID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.TeuZuEinzelGewicht).HasColumnName("EKLfsBewTeuZuEinzelGewicht");
		builder.Property(q => q.TeuZuGesamtGewicht).HasColumnName("EKLfsBewTeuZuGesamtGewicht");
		builder.Property(q => q.TeuZuGewichtEinheit).HasColumnName("EKLfsBewTeuZuGewichtEinheit");
		builder.Property(q => q.TeuZuEinzelPreisOW).HasColumnName("EKLfsBewTeuZuEinzelPreisOW");
		builder.Property(q => q.TeuZuEinzelPreisHW).HasColumnName("EKLfsBewTeuZuEinzelPreisHW");
		builder.Property(q => q.TeuZuDiffGesamtOW).HasColumnName("EKLfsBewTeuZuDiffGesamtOW");
		builder.Property(q => q.TeuZuDiffGesamtHW).HasColumnName("EKLfsBewTeuZuDiffGesamtHW");
		builder.Property(q => q.RscRepNummer).HasColumnName("EKLfsBewRscRepNummer");
		builder.Property(q => q.DatumOption1).HasColumnName("EKLfsBewDatumOption1");
		builder.Property(q => q.DatumOption2).HasColumnName("EKLfsBewDatumOption2");
		builder.Property(q => q.DatumOption3).HasColumnName("EKLfsBewDatumOption3");
		builder.Property(q => q.DatumOption4).HasColumnName("EKLfsBewDatumOption4");
		builder.Property(q => q.DatumOption5).HasColumnName("EKLfsBewDatumOption5");
		builder.Property(q => q.AbgrenzDatumVon).HasColumnName("EKLfsBewAbgrenzDatumVon");
		builder.Property(q => q.AbgrenzDatumBis).HasColumnName("EKLfsBewAbgrenzDatumBis");
		builder.Property(q => q.TeuZuNotPreisHW).HasColumnName("EKLfsBewTeuZuNotPreisHW");
		builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.PreisAktSelZeilen).HasColumnName("EKLfsBewPreisAktSelZeilen");
		builder.Property(q => q.RBestID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.RBestBewID).HasColumnType("Char").HasMaxLength(14);
		// The TeuZu2 and TeuZu3 blocks list the same kinds of fields as the first TeuZu block, but
		// in a different order. Position inside Configure has no effect on the resulting mapping.
		builder.Property(q => q.TeuZu2DiffGesamtHW).HasColumnName("EKLfsBewTeuZu2DiffGesamtHW");
		builder.Property(q => q.TeuZu2DiffGesamtOW).HasColumnName("EKLfsBewTeuZu2DiffGesamtOW");
		builder.Property(q => q.TeuZu2EinzelGewicht).HasColumnName("EKLfsBewTeuZu2EinzelGewicht");
		builder.Property(q => q.TeuZu2EinzelPreisHW).HasColumnName("EKLfsBewTeuZu2EinzelPreisHW");
		builder.Property(q => q.TeuZu2EinzelPreisOW).HasColumnName("EKLfsBewTeuZu2EinzelPreisOW");
		builder.Property(q => q.TeuZu2GesamtGewicht).HasColumnName("EKLfsBewTeuZu2GesamtGewicht");
		builder.Property(q => q.TeuZu2GewichtEinheit).HasColumnName("EKLfsBewTeuZu2GewichtEinheit");
		builder.Property(q => q.EKLfsBewTeuZu2MassID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.TeuZu2MengenEinheit).HasColumnName("EKLfsBewTeuZu2MengenEinheit");
		builder.Property(q => q.TeuZu2NotPreisHW).HasColumnName("EKLfsBewTeuZu2NotPreisHW");
		builder.Property(q => q.TeuZu3DiffGesamtHW).HasColumnName("EKLfsBewTeuZu3DiffGesamtHW");
		builder.Property(q => q.TeuZu3DiffGesamtOW).HasColumnName("EKLfsBewTeuZu3DiffGesamtOW");
		builder.Property(q => q.TeuZu3EinzelGewicht).HasColumnName("EKLfsBewTeuZu3EinzelGewicht");
		builder.Property(q => q.TeuZu3EinzelPreisHW).HasColumnName("EKLfsBewTeuZu3EinzelPreisHW");
		builder.Property(q => q.TeuZu3EinzelPreisOW).HasColumnName("EKLfsBewTeuZu3EinzelPreisOW");
		builder.Property(q => q.TeuZu3GesamtGewicht).HasColumnName("EKLfsBewTeuZu3GesamtGewicht");
		builder.Property(q => q.TeuZu3GewichtEinheit).HasColumnName("EKLfsBewTeuZu3GewichtEinheit");
		builder.Property(q => q.EKLfsBewTeuZu3MassID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.TeuZu3MengenEinheit).HasColumnName("EKLfsBewTeuZu3MengenEinheit");
		builder.Property(q => q.TeuZu3NotPreisHW).HasColumnName("EKLfsBewTeuZu3NotPreisHW");
		builder.Property(q => q.TeuZuID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.TeuZuID3).HasColumnType("Char").HasMaxLength(14);
		// Zeichnung is a Varchar2 limited to 100 characters.
		builder.Property(q => q.Zeichnung).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("EKLfsBewZeichnung");
		builder.Property(q => q.ZeichnungAenderung).HasColumnName("EKLfsBewZeichnungAenderung");
		builder.Property(q => q.HauptMatrixArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.ZustWareID).HasColumnType("Char").HasMaxLength(14);
		// LagerBewIDVKRetour, VKLfsBewID and VKRecBewID are 14-character references kept under
		// their property names, with no relationship configured here.
		builder.Property(q => q.LagerBewIDVKRetour).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VKLfsBewID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VKRecBewID).HasColumnType("Char").HasMaxLength(14);
		// Second set of option slots, numbered 6 to 10. The string slots in this set are wider
		// than those numbered 1 to 5.
		builder.Property(q => q.Option6).HasColumnName("EKLfsBewOption6");
		builder.Property(q => q.Option7).HasColumnName("EKLfsBewOption7");
		builder.Property(q => q.Option8).HasColumnName("EKLfsBewOption8");
		builder.Property(q => q.Option9).HasColumnName("EKLfsBewOption9");
		builder.Property(q => q.Option10).HasColumnName("EKLfsBewOption10");
		builder.Property(q => q.NumOption6).HasColumnName("EKLfsBewNumOption6");
		builder.Property(q => q.NumOption7).HasColumnName("EKLfsBewNumOption7");
		builder.Property(q => q.NumOption8).HasColumnName("EKLfsBewNumOption8");
		builder.Property(q => q.NumOption9).HasColumnName("EKLfsBewNumOption9");
		builder.Property(q => q.NumOption10).HasColumnName("EKLfsBewNumOption10");
		builder.Property(q => q.StrOption6).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewStrOption6");
		builder.Property(q => q.StrOption7).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewStrOption7");
		builder.Property(q => q.StrOption8).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewStrOption8");
		builder.Property(q => q.StrOption9).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewStrOption9");
		builder.Property(q => q.StrOption10).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("EKLfsBewStrOption10");
		builder.Property(q => q.DatumOption6).HasColumnName("EKLfsBewDatumOption6");
		builder.Property(q => q.DatumOption7).HasColumnName("EKLfsBewDatumOption7");
		builder.Property(q => q.DatumOption8).HasColumnName("EKLfsBewDatumOption8");
		builder.Property(q => q.DatumOption9).HasColumnName("EKLfsBewDatumOption9");
		builder.Property(q => q.DatumOption10).HasColumnName("EKLfsBewDatumOption10");
		builder.Property(q => q.DokumentArt).HasColumnName("EKLfsBewDokumentArt");
		builder.Property(q => q.ArtNumDetID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.SonderprID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.VKRecBewIDSonderpreis).HasColumnType("Char").HasMaxLength(14);
		// Satztyp, WareNichtErh, Laenge and Breite take their store types from their CLR types and
		// carry the usual EKLfsBew column prefix.
		builder.Property(q => q.Satztyp).HasColumnName("EKLfsBewSatztyp");
		builder.Property(q => q.WareNichtErh).HasColumnName("EKLfsBewWareNichtErh");
		builder.Property(q => q.PrjID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(q => q.Laenge).HasColumnName("EKLfsBewLaenge");
		builder.Property(q => q.Breite).HasColumnName("EKLfsBewBreite");
		builder.Property(q => q.SonderPrBewIDEK).HasColumnType("Char").HasMaxLength(14);
		// Fakturiert and the three ExtraPraemie 1b columns are spelled with EKLFSBew rather than
		// EKLfsBew. The strings are passed to the provider as written, so keep each column name
		// exactly as the database defines it when editing.
		builder.Property(q => q.Fakturiert).HasColumnName("EKLFSBewFakturiert");
		builder.Property(q => q.ExtraPraemie1b).HasColumnName("EKLFSBewExtraPraemie1b");
		builder.Property(q => q.ExtraPraemieAbs1bOW).HasColumnName("EKLFSBewExtraPraemieAbs1bOW");
		builder.Property(q => q.ExtraPraemieAbs1bHW).HasColumnName("EKLFSBewExtraPraemieAbs1bHW");
		builder.Property(q => q.Abrechnungsdatumvon).HasColumnName("EKLfsBewAbrechnungsdatumvon");
		builder.Property(q => q.AbrechnungDatumBis).HasColumnName("EKLfsBewAbrechnungDatumBis");
		builder.Property(q => q.BerechnungVon).HasColumnName("EKLfsBewBerechnungVon");
		builder.Property(q => q.BerechnungBis).HasColumnName("EKLfsBewBerechnungBis");
		// ServiceKode is a Varchar2 limited to 255 characters.
		builder.Property(q => q.ServiceKode).HasColumnType("Varchar2").HasMaxLength(255).HasColumnName("EKLfsBewServiceKode");
		builder.Property(q => q.SMvertrAktTyp).HasColumnName("EKLfsBewSMvertrAktTyp");
		builder.Property(q => q.SMVertrAufteilAkt).HasColumnName("EKLfsBewSMVertrAufteilAkt");
		builder.Property(q => q.SMVertrAufteilBemerk).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("EKLfsBewSMVertrAufteilBemerk");
		builder.Property(q => q.SMVertraBewTagesPreis).HasColumnName("EKLfsBewSMVertraBewTagesPreis");
		builder.Property(q => q.SMVertrBewPreisAnzeinh).HasColumnName("EKLfsBewSMVertrBewPreisAnzeinh");
		builder.Property(q => q.SMVertrArtPerioden).HasColumnName("EKLfsBewSMVertrArtPerioden");
		builder.Property(q => q.ManuellErledigt).HasColumnName("EKLfsBewManuellErledigt");
		// SMVERTRAGIDSNSTATISTIK has no HasColumnName, so its column is the upper-case property
		// name itself. Unlike the other ...ID properties, it is a Varchar2 of up to 4000
		// characters rather than a 14-character Char.
		builder.Property(q => q.SMVERTRAGIDSNSTATISTIK).HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(q => q.JahresPraemie2).HasColumnName("EKLfsBewJahresPraemie2");

		// Each relationship below is one-directional: WithMany() names no collection, so the
		// principal entity gets no back-reference and only this entity can navigate to it. Whether
		// a relationship is required follows from the nullability of the foreign-key property.
		// That in turn decides whether EF Core defaults to cascade delete or to clearing the key
		// when the principal is deleted.
		builder.HasOne(q => q.EKLieferscheine).WithMany().HasForeignKey(q => q.EKLfsID);
		builder.HasOne(q => q.Bestellungen).WithMany().HasForeignKey(q => q.BestID);
		// Both the order and the order line are referenced, through BestID and BestBewID, as two
		// independent relationships. No rule here ties the line to the order.
		builder.HasOne(q => q.BestellungenBewegungen).WithMany().HasForeignKey(q => q.BestBewID);
		builder.HasOne(q => q.Artikel).WithMany().HasForeignKey(q => q.ArtID);
		// Six relationships point at Masseinheiten through different foreign keys, and each needs
		// its own navigation property because EF Core ties one navigation to exactly one
		// relationship. For example, Masseinheiten_MassIDVPK1 loads the unit whose key equals
		// MassIDVPK1, independent of MassID.
		builder.HasOne(q => q.Masseinheiten_MassIDVPK1).WithMany().HasForeignKey(q => q.MassIDVPK1);
		builder.HasOne(q => q.Masseinheiten_MassIDVPK2).WithMany().HasForeignKey(q => q.MassIDVPK2);
		builder.HasOne(q => q.Masseinheiten).WithMany().HasForeignKey(q => q.MassID);
		// The three TeuZu unit references use the prefixed MassID properties declared in the TeuZu
		// blocks above, one navigation per block.
		builder.HasOne(q => q.Masseinheiten_EKLfsBewTeuZuMassID).WithMany().HasForeignKey(q => q.EKLfsBewTeuZuMassID);
		builder.HasOne(q => q.Masseinheiten_EKLfsBewTeuZu2MassID).WithMany().HasForeignKey(q => q.EKLfsBewTeuZu2MassID);
		builder.HasOne(q => q.Masseinheiten_EKLfsBewTeuZu3MassID).WithMany().HasForeignKey(q => q.EKLfsBewTeuZu3MassID);
		// Artikel is referenced twice, via ArtID above and HauptMatrixArtID here, again with
		// separate navigations. ArtMatrixID gets no relationship in this method.
		builder.HasOne(q => q.Artikel_HauptMatrixArtID).WithMany().HasForeignKey(q => q.HauptMatrixArtID);
	}
}
