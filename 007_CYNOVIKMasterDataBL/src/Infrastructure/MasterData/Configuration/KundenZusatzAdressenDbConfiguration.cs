/*
 * Maps the KundenZusatzAdressenDb entity onto the KUNDENZUSATZADRESSEN table for Entity Framework
 * Core. EF Core runs Configure while it builds the model, and the method works in three stages.
 * First it sets the table and a single-column key whose value a custom generator supplies. Next it
 * gives each scalar property its store type, length and column name where the conventions are not
 * wanted. Last it declares the many-to-one links from the foreign-key columns to their principal
 * entities. A property given no HasColumnName keeps EF's conventional column name, which is the
 * property name.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// Because it implements IEntityTypeConfiguration, this mapping can be applied through
/// ApplyConfiguration or assembly scanning instead of being written inline in the context's
/// OnModelCreating.
/// </summary>
public class KundenZusatzAdressenDbConfiguration : IEntityTypeConfiguration<KundenZusatzAdressenDb>
{
	/// <summary>
	/// Every call below only records model metadata on the builder and runs no SQL. A change here
	/// alters the model EF expects, so the table must already have the matching columns or be
	/// migrated to them.
	/// </summary>
	public void Configure(EntityTypeBuilder<KundenZusatzAdressenDb> builder)
	{
		// The table name is passed exactly as written, in capitals, and every query and update for
		// this entity targets it.
		builder.ToTable("KUNDENZUSATZADRESSEN");
		// The anonymous type has one member, so the primary key is the single ID column. If a
		// member were added, the key would become composite, and any foreign key elsewhere that
		// points at this entity would need the same number of properties.
		builder.HasKey((KundenZusatzAdressenDb q) => new { q.ID });
		// The key is stored as fixed-width Char(14) in column KzusAdrID. When an entity is added
		// while ID still holds its default of null, EF asks RadixNewIdValueGenerator for a value
		// before the insert. Any generated value must therefore fit in 14 characters.
		builder.Property((KundenZusatzAdressenDb q) => q.ID)
			.HasColumnType("Char")
			.HasMaxLength(14)
			.HasColumnName("KzusAdrID")
			.HasValueGenerator<RadixNewIdValueGenerator>();
		// With no HasColumnName, this maps to a column literally named FirmaID, as a
		// three-character fixed-width field.
		builder.Property((KundenZusatzAdressenDb q) => q.FirmaID)
			.HasColumnType("Char")
			.HasMaxLength(3);
		// Only the column name is set here and for Vorschlag below, so the store type comes from
		// the provider's default mapping for the property's CLR type.
		builder.Property((KundenZusatzAdressenDb q) => q.Typ)
			.HasColumnName("KzusAdrTyp");
		builder.Property((KundenZusatzAdressenDb q) => q.Vorschlag)
			.HasColumnName("KzusAdrVorschlag");
		// KunID and AdrID are Char(14) and serve as the foreign keys for the Kunden and Adressen
		// navigations configured at the end of the method.
		builder.Property((KundenZusatzAdressenDb q) => q.KunID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.AdrID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// Suchbegriff uses the variable-length Varchar2 type, not Char, so values shorter than 30
		// characters are stored without being padded to full width.
		builder.Property((KundenZusatzAdressenDb q) => q.Suchbegriff)
			.HasColumnType("Varchar2")
			.HasMaxLength(30)
			.HasColumnName("KzusAdrSuchbegriff");
		// MwStID, WaehrID and ZartID are the foreign-key columns behind the MwStKodes, Waehrungen
		// and Zahlungsarten navigations. Each keeps its property name as the column name.
		builder.Property((KundenZusatzAdressenDb q) => q.MwStID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.WaehrID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.ZartID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// There are two ZahlStop groups, 1 and 2, each with Von, Bis and Ziel values. All six are
		// Char(4) columns. Their names begin with KZusAdr with a capital Z, unlike the KzusAdr of
		// the key column, and each name is used exactly as spelled here.
		builder.Property((KundenZusatzAdressenDb q) => q.ZahlStop1Von)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrZahlStop1Von");
		builder.Property((KundenZusatzAdressenDb q) => q.ZahlStop1Bis)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrZahlStop1Bis");
		builder.Property((KundenZusatzAdressenDb q) => q.ZahlStop1Ziel)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrZahlStop1Ziel");
		builder.Property((KundenZusatzAdressenDb q) => q.ZahlStop2Von)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrZahlStop2Von");
		builder.Property((KundenZusatzAdressenDb q) => q.ZahlStop2Bis)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrZahlStop2Bis");
		builder.Property((KundenZusatzAdressenDb q) => q.ZahlStop2Ziel)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrZahlStop2Ziel");
		// PreisSchlID is the foreign key for PreisSchluessel. VersArtID, VersMittelID and FraID
		// below do the same job for Versandarten, Versandmittel and Fraechter.
		builder.Property((KundenZusatzAdressenDb q) => q.PreisSchlID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.RabatteAnzeigen)
			.HasColumnName("KzusAdrRabatteAnzeigen");
		builder.Property((KundenZusatzAdressenDb q) => q.VersArtID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.VersMittelID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.FraID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// VertrID is the first of five representative keys. VertrID2 through VertrID5 further down
		// each have their own Vertreter navigation, so five separate links to the same principal
		// type come from one row.
		builder.Property((KundenZusatzAdressenDb q) => q.VertrID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.BesuchsZyklus)
			.HasColumnName("KzusAdrBesuchsZyklus");
		// LiefBedID is followed by its Wert, AnzahlKM and AnzahlFahrtZeit columns. A second set
		// with suffix 2 belongs to LiefBedID2. A third set with suffix 3 sits next to
		// LiefBedIDAlternativ, not next to a LiefBedID3.
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedWert)
			.HasColumnName("KzusAdrLiefBedWert");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedAnzahlKM)
			.HasColumnName("KzusAdrLiefBedAnzahlKM");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedAnzahlFahrtZeit)
			.HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit");
		builder.Property((KundenZusatzAdressenDb q) => q.VerpackSpesen)
			.HasColumnName("KzusAdrVerpackSpesen");
		// VerpackArt is the first of several free-text fields sized with Varchar2. Their lengths
		// (50 here, 4000 for Bemerkung, 200 for the e-mail and time-window fields) mark where the
		// database's column width caps the text.
		builder.Property((KundenZusatzAdressenDb q) => q.VerpackArt)
			.HasColumnType("Varchar2")
			.HasMaxLength(50)
			.HasColumnName("KzusAdrVerpackArt");
		builder.Property((KundenZusatzAdressenDb q) => q.SpesenBerech)
			.HasColumnName("KZusAdrSpesenBerech");
		builder.Property((KundenZusatzAdressenDb q) => q.SammelRechn)
			.HasColumnName("KZusAdrSammelRechn");
		builder.Property((KundenZusatzAdressenDb q) => q.FakturierPeriode)
			.HasColumnName("KZusAdrFakturierPeriode");
		builder.Property((KundenZusatzAdressenDb q) => q.DokVorschlag)
			.HasColumnName("KZusAdrDokVorschlag");
		builder.Property((KundenZusatzAdressenDb q) => q.PreisDruckLfs)
			.HasColumnName("KZusAdrPreisDruckLfs");
		builder.Property((KundenZusatzAdressenDb q) => q.PreisInklusive)
			.HasColumnName("KZusAdrPreisInklusive");
		builder.Property((KundenZusatzAdressenDb q) => q.Restposten)
			.HasColumnName("KzusAdrRestposten");
		builder.Property((KundenZusatzAdressenDb q) => q.NichtLieferbar)
			.HasColumnName("KZusAdrNichtLieferbar");
		builder.Property((KundenZusatzAdressenDb q) => q.Bemerkung)
			.HasColumnType("Varchar2")
			.HasMaxLength(4000)
			.HasColumnName("KzusAdrBemerkung");
		builder.Property((KundenZusatzAdressenDb q) => q.Gesperrt)
			.HasColumnName("KZusAdrGesperrt");
		builder.Property((KundenZusatzAdressenDb q) => q.Inaktiv)
			.HasColumnName("KZusAdrInAktiv");
		// UpdateCnt is a concurrency token, so EF puts its originally loaded value into the WHERE
		// clause of each UPDATE and DELETE. For example, suppose a row is loaded with UpdateCnt 5
		// and another save then changes the stored value to 6. The later save matches zero rows,
		// and SaveChanges throws DbUpdateConcurrencyException.
		builder.Property((KundenZusatzAdressenDb q) => q.UpdateCnt)
			.IsConcurrencyToken();
		// CreateUser and UpdateUser are Char(14), the same width as the ID columns. Each keeps its
		// property name as the column name.
		builder.Property((KundenZusatzAdressenDb q) => q.CreateUser)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.UpdateUser)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// The five RechnungsRabatt columns are only renamed, so their store types follow the
		// default mapping for their CLR types.
		builder.Property((KundenZusatzAdressenDb q) => q.RechnungsRabatt1)
			.HasColumnName("KZusAdrRechnungsRabatt1");
		builder.Property((KundenZusatzAdressenDb q) => q.RechnungsRabatt2)
			.HasColumnName("KZusAdrRechnungsRabatt2");
		builder.Property((KundenZusatzAdressenDb q) => q.RechnungsRabatt3)
			.HasColumnName("KZusAdrRechnungsRabatt3");
		builder.Property((KundenZusatzAdressenDb q) => q.RechnungsRabatt4)
			.HasColumnName("KZusAdrRechnungsRabatt4");
		builder.Property((KundenZusatzAdressenDb q) => q.RechnungsRabatt5)
			.HasColumnName("KZusAdrRechnungsRabatt5");
		// PreisListeKlaID, EPKlaID and ZoneKlaID are the keys behind three separate
		// Klassifizierungen navigations. TPLKlaID, further down, is a fourth.
		builder.Property((KundenZusatzAdressenDb q) => q.PreisListeKlaID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.EPKlaID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.ZoneKlaID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.VertrID2)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.VertrID3)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.VertrID4)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.VertrID5)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// The five representative labels are fixed-width Char(10). Unlike the Vertr ID columns,
		// they get explicit KzusAdr-prefixed names.
		builder.Property((KundenZusatzAdressenDb q) => q.VertrLabel)
			.HasColumnType("Char")
			.HasMaxLength(10)
			.HasColumnName("KzusAdrVertrLabel");
		builder.Property((KundenZusatzAdressenDb q) => q.Vertr2Label)
			.HasColumnType("Char")
			.HasMaxLength(10)
			.HasColumnName("KzusAdrVertr2Label");
		builder.Property((KundenZusatzAdressenDb q) => q.Vertr3Label)
			.HasColumnType("Char")
			.HasMaxLength(10)
			.HasColumnName("KzusAdrVertr3Label");
		builder.Property((KundenZusatzAdressenDb q) => q.Vertr4Label)
			.HasColumnType("Char")
			.HasMaxLength(10)
			.HasColumnName("KzusAdrVertr4Label");
		builder.Property((KundenZusatzAdressenDb q) => q.Vertr5Label)
			.HasColumnType("Char")
			.HasMaxLength(10)
			.HasColumnName("KzusAdrVertr5Label");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedID2)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedWert2)
			.HasColumnName("KzusAdrLiefBedWert2");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedAnzahlKM2)
			.HasColumnName("KzusAdrLiefBedAnzahlKM2");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedAnzahlFahrtZeit2)
			.HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit2");
		// Each EV flag in this part of the mapping (An, Rechnung, Mahnung, LieferAvis) is paired
		// with a Varchar2(200) e-mail column, except EVAn.
		builder.Property((KundenZusatzAdressenDb q) => q.EVAn)
			.HasColumnName("KZusAdrEVAn");
		builder.Property((KundenZusatzAdressenDb q) => q.EVRechnung)
			.HasColumnName("KZusAdrEVRechnung");
		builder.Property((KundenZusatzAdressenDb q) => q.EVRechnungEMail)
			.HasColumnType("Varchar2")
			.HasMaxLength(200)
			.HasColumnName("KZusAdrEVRechnungEMail");
		builder.Property((KundenZusatzAdressenDb q) => q.EVMahnung)
			.HasColumnName("KZusAdrEVMahnung");
		builder.Property((KundenZusatzAdressenDb q) => q.EVMahnungEMail)
			.HasColumnType("Varchar2")
			.HasMaxLength(200)
			.HasColumnName("KZusAdrEVMahnungEMail");
		// The En-prefixed properties form a group of person, date and cadastral fields. Their
		// widths range from Char(2) for the province to Varchar2(50) for names and places. Each
		// has an explicit KZusAdr or KzusAdr column name.
		builder.Property((KundenZusatzAdressenDb q) => q.EnPhysPerson)
			.HasColumnName("KZusAdrEnPhysPerson");
		builder.Property((KundenZusatzAdressenDb q) => q.EnNachname)
			.HasColumnType("Varchar2")
			.HasMaxLength(50)
			.HasColumnName("KZusAdrEnNachname");
		builder.Property((KundenZusatzAdressenDb q) => q.EnVorname)
			.HasColumnType("Varchar2")
			.HasMaxLength(50)
			.HasColumnName("KZusAdrEnVorname");
		builder.Property((KundenZusatzAdressenDb q) => q.EnGeschlecht)
			.HasColumnName("KZusAdrEnGeschlecht");
		builder.Property((KundenZusatzAdressenDb q) => q.EnGeburtsdatum)
			.HasColumnName("KZusAdrEnGeburtsdatum");
		builder.Property((KundenZusatzAdressenDb q) => q.EnGeburtsort)
			.HasColumnType("Varchar2")
			.HasMaxLength(50)
			.HasColumnName("KZusAdrEnGeburtsort");
		builder.Property((KundenZusatzAdressenDb q) => q.EnGeburtsprovinz)
			.HasColumnType("Char")
			.HasMaxLength(2)
			.HasColumnName("KZusAdrEnGeburtsprovinz");
		builder.Property((KundenZusatzAdressenDb q) => q.EnInhaberTyp)
			.HasColumnName("KZusAdrEnInhaberTyp");
		builder.Property((KundenZusatzAdressenDb q) => q.EnDatumBeginn)
			.HasColumnName("KZusAdrEnDatumBeginn");
		builder.Property((KundenZusatzAdressenDb q) => q.EnDatumEnde)
			.HasColumnName("KZusAdrEnDatumEnde");
		builder.Property((KundenZusatzAdressenDb q) => q.EnNutzungsTyp)
			.HasColumnName("KzusAdrEnNutzungsTyp");
		builder.Property((KundenZusatzAdressenDb q) => q.EnKatastral)
			.HasColumnType("Varchar2")
			.HasMaxLength(50)
			.HasColumnName("KzusAdrEnKatastral");
		// EnKatastralKode, EnBlattAN and EnParzelleAN are Char(5). EnParzelleErweitAN and
		// EnParzelleSubAN are Char(4), and EnSektion is Char(3). These are fixed-width, so any
		// value written must fit the stated length.
		builder.Property((KundenZusatzAdressenDb q) => q.EnKatastralKode)
			.HasColumnType("Char")
			.HasMaxLength(5)
			.HasColumnName("KZusAdrEnKatastralKode");
		builder.Property((KundenZusatzAdressenDb q) => q.EnAnschlussTyp)
			.HasColumnName("KZusAdrEnAnschlussTyp");
		builder.Property((KundenZusatzAdressenDb q) => q.EnSektion)
			.HasColumnType("Char")
			.HasMaxLength(3)
			.HasColumnName("KZusAdrEnSektion");
		builder.Property((KundenZusatzAdressenDb q) => q.EnParzelleArt)
			.HasColumnName("KZusAdrEnParzelleArt");
		builder.Property((KundenZusatzAdressenDb q) => q.EnFehlKatasterDaten)
			.HasColumnName("KZusAdrEnFehlKatasterDaten");
		builder.Property((KundenZusatzAdressenDb q) => q.TPLKlaID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.EnBlattAN)
			.HasColumnType("Char")
			.HasMaxLength(5)
			.HasColumnName("KZusAdrEnBlattAN");
		builder.Property((KundenZusatzAdressenDb q) => q.EnParzelleAN)
			.HasColumnType("Char")
			.HasMaxLength(5)
			.HasColumnName("KZusAdrEnParzelleAN");
		builder.Property((KundenZusatzAdressenDb q) => q.EnParzelleErweitAN)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrEnParzelleErweitAN");
		builder.Property((KundenZusatzAdressenDb q) => q.EnParzelleSubAN)
			.HasColumnType("Char")
			.HasMaxLength(4)
			.HasColumnName("KZusAdrEnParzelleSubAN");
		builder.Property((KundenZusatzAdressenDb q) => q.Teuerungszuschlag)
			.HasColumnName("KZusAdrTeuerungszuschlag");
		// BnkGrpID and BankID are Char(14). Only BankID is used as a foreign key in this method,
		// for the Banken navigation.
		builder.Property((KundenZusatzAdressenDb q) => q.BnkGrpID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.BankID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// CodiceSia is fixed-width Char(5). The account fields after it are variable-length
		// Varchar2: Kontonummer takes up to 16 characters, KontonummerCIN exactly one at most, and
		// IBAN up to 31.
		builder.Property((KundenZusatzAdressenDb q) => q.CodiceSia)
			.HasColumnType("Char")
			.HasMaxLength(5)
			.HasColumnName("KZusAdrCodiceSia");
		builder.Property((KundenZusatzAdressenDb q) => q.Kontonummer)
			.HasColumnType("Varchar2")
			.HasMaxLength(16)
			.HasColumnName("KZusAdrKontonummer");
		builder.Property((KundenZusatzAdressenDb q) => q.KontonummerCIN)
			.HasColumnType("Varchar2")
			.HasMaxLength(1)
			.HasColumnName("KZusAdrKontonummerCIN");
		builder.Property((KundenZusatzAdressenDb q) => q.IBAN)
			.HasColumnType("Varchar2")
			.HasMaxLength(31)
			.HasColumnName("KZusAdrIBAN");
		builder.Property((KundenZusatzAdressenDb q) => q.EVLieferAvis)
			.HasColumnName("KZusAdrEVLieferAvis");
		builder.Property((KundenZusatzAdressenDb q) => q.EVLieferAvisEMail)
			.HasColumnType("Varchar2")
			.HasMaxLength(200)
			.HasColumnName("KZusAdrEVLieferAvisEMail");
		builder.Property((KundenZusatzAdressenDb q) => q.EnDatumAender)
			.HasColumnName("KZusAdrEnDatumAender");
		// MandatNummer is Varchar2(35). MandatDatum and Mandat1Export after it are only renamed,
		// so they keep their default store types.
		builder.Property((KundenZusatzAdressenDb q) => q.MandatNummer)
			.HasColumnType("Varchar2")
			.HasMaxLength(35)
			.HasColumnName("KZusAdrMandatNummer");
		builder.Property((KundenZusatzAdressenDb q) => q.MandatDatum)
			.HasColumnName("KZusAdrMandatDatum");
		builder.Property((KundenZusatzAdressenDb q) => q.Mandat1Export)
			.HasColumnName("KZusAdrMandat1Export");
		builder.Property((KundenZusatzAdressenDb q) => q.VertrBesuchsZeiten)
			.HasColumnType("Varchar2")
			.HasMaxLength(200)
			.HasColumnName("KZusAdrVertrBesuchsZeiten");
		builder.Property((KundenZusatzAdressenDb q) => q.AnlieferZeiten)
			.HasColumnType("Varchar2")
			.HasMaxLength(200)
			.HasColumnName("KZusAdrAnlieferZeiten");
		builder.Property((KundenZusatzAdressenDb q) => q.OeffnungsZeiten)
			.HasColumnType("Varchar2")
			.HasMaxLength(200)
			.HasColumnName("KZusAdrOeffnungsZeiten");
		// CodiceDestinario is Varchar2(7) in column KZusAdrCodiceDestinario. KZusCodiceDestinario
		// below is a separate property, Varchar2(6), with no explicit name, so it lives in a
		// column named KZusCodiceDestinario.
		builder.Property((KundenZusatzAdressenDb q) => q.CodiceDestinario)
			.HasColumnType("Varchar2")
			.HasMaxLength(7)
			.HasColumnName("KZusAdrCodiceDestinario");
		builder.Property((KundenZusatzAdressenDb q) => q.RifAmministrazione)
			.HasColumnType("Varchar2")
			.HasMaxLength(20)
			.HasColumnName("KZusAdrRifAmministrazione");
		builder.Property((KundenZusatzAdressenDb q) => q.KZusCodiceDestinario)
			.HasColumnType("Varchar2")
			.HasMaxLength(6);
		builder.Property((KundenZusatzAdressenDb q) => q.EVRechnungUeberPEC)
			.HasColumnName("KZusAdrEVRechnungUeberPEC");
		// CIG and CUP are both Varchar2(20). FatturaPACausale after them is only renamed.
		builder.Property((KundenZusatzAdressenDb q) => q.CIG)
			.HasColumnType("Varchar2")
			.HasMaxLength(20)
			.HasColumnName("KZusAdrCIG");
		builder.Property((KundenZusatzAdressenDb q) => q.CUP)
			.HasColumnType("Varchar2")
			.HasMaxLength(20)
			.HasColumnName("KZusAdrCUP");
		builder.Property((KundenZusatzAdressenDb q) => q.FatturaPACausale)
			.HasColumnName("KZusAdrFatturaPACausale");
		// BenID is Char(14) and is not used as a foreign key in this method.
		builder.Property((KundenZusatzAdressenDb q) => q.BenID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedIDAlternativ)
			.HasColumnType("Char")
			.HasMaxLength(14);
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedWert3)
			.HasColumnName("KzusAdrLiefBedWert3");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedAnzahlKM3)
			.HasColumnName("KzusAdrLiefBedAnzahlKM3");
		builder.Property((KundenZusatzAdressenDb q) => q.LiefBedAnzahlFahrtZeit3)
			.HasColumnName("KzusAdrLiefBedAnzahlFahrtZeit3");
		// StgrpID is the key behind the Steuergruppen_StgrpID navigation declared at the end.
		builder.Property((KundenZusatzAdressenDb q) => q.StgrpID)
			.HasColumnType("Char")
			.HasMaxLength(14);
		// The two B2B recipient fields differ in width: seven characters for the code and 80 for
		// the Pec value.
		builder.Property((KundenZusatzAdressenDb q) => q.CodiceDestinarioB2B)
			.HasColumnType("Varchar2")
			.HasMaxLength(7)
			.HasColumnName("KZusAdrCodiceDestinarioB2B");
		builder.Property((KundenZusatzAdressenDb q) => q.CodiceDestinarioB2BPec)
			.HasColumnType("Varchar2")
			.HasMaxLength(80)
			.HasColumnName("KZusAdrCodiceDestinarioB2BPec");
		// Each HasOne/WithMany pair declares a many-to-one link whose navigation exists only on
		// this entity, since WithMany gets no collection on the principal. Each HasForeignKey
		// names a single property in an anonymous type, so it must line up with a single-column
		// key on the principal.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Kunden).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.KunID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Adressen).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.AdrID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.MwStKodes).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.MwStID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Waehrungen).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.WaehrID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Zahlungsarten).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.ZartID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.PreisSchluessel).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.PreisSchlID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Versandarten).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VersArtID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Versandmittel).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VersMittelID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Fraechter).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.FraID });
		// Naming the foreign key explicitly matters here because several navigations point to the
		// same principal type. Without it, EF could not tell which ID column belongs to Vertreter
		// as opposed to Vertreter_VertrID2 and the rest.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Vertreter).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VertrID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Lieferbedingungen).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.LiefBedID });
		// The three Klassifizierungen navigations here, plus the TPLKlaID one below, give four
		// independent relationships to one principal type, each bound to its own column.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Klassifizierungen_PreisListeKlaID).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.PreisListeKlaID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Klassifizierungen_EPKlaID).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.EPKlaID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Klassifizierungen_ZoneKlaID).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.ZoneKlaID });
		// VertrID2 through VertrID5 each get their own Vertreter navigation, matching the primary
		// VertrID link above.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Vertreter_VertrID2).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VertrID2 });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Vertreter_VertrID3).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VertrID3 });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Vertreter_VertrID4).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VertrID4 });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Vertreter_VertrID5).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.VertrID5 });
		// LiefBedID2 and, further down, LiefBedIDAlternativ give two more Lieferbedingungen
		// relationships alongside the first one on LiefBedID.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Lieferbedingungen_LiefBedID2).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.LiefBedID2 });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Klassifizierungen_TPLKlaID).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.TPLKlaID });
		// Only BankID is wired to Banken here; BnkGrpID stays a plain column in this
		// configuration.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Banken).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.BankID });
		builder.HasOne((KundenZusatzAdressenDb q) => q.Lieferbedingungen_LiefBedIDAlternativ).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.LiefBedIDAlternativ });
		// This last relationship, on StgrpID, completes the set of navigations this method
		// configures. A new navigation on the entity would need its own HasOne line here to get an
		// explicit foreign key.
		builder.HasOne((KundenZusatzAdressenDb q) => q.Steuergruppen_StgrpID).WithMany().HasForeignKey((KundenZusatzAdressenDb q) => new { q.StgrpID });
	}
}
