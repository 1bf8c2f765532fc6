/*
 * Maps the RegisterDb entity onto the Oracle table REGISTER for Entity Framework Core, which calls
 * Configure while it builds the model once this configuration has been applied to the model
 * builder. Configure first sets the key, then the column name, store type and length of each
 * mapped property. The FKs region then declares many-to-one relationships that run in one
 * direction only, from a register row to other master-data entities and to other register rows.
 * The class keeps no state of its own and only writes into the builder it is given.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

#nullable enable

/// <summary>
/// Implementing IEntityTypeConfiguration&lt;RegisterDb&gt; keeps all of this entity's mapping in
/// one place. Anything RegisterDb exposes that is not named here falls back to EF Core conventions.
/// </summary>
public class RegisterDbConfiguration : IEntityTypeConfiguration<RegisterDb> {
	/// <summary>
	/// Each call on builder adds to a single metadata object for RegisterDb, and nothing is saved
	/// to the database here. A property configured twice takes the settings of the later call. Any
	/// property added to RegisterDb without an entry here gets a column named after the property
	/// and the provider's default store type.
	/// </summary>
	public void Configure(EntityTypeBuilder<RegisterDb> builder) {
		// The table name is passed to the provider exactly as written. Every column below belongs
		// to this one table, because no property is split into another table or owned type.
		builder.ToTable("REGISTER");
		// ID is the only key, so EF tracks each RegisterDb instance by it. Two instances with the
		// same ID in one context conflict with each other, and the five self-references in the FKs
		// region point at this key.
		builder.HasKey(c => c.ID);
		// The key is stored in column RegID as fixed-width Char of length 14. HasValueGenerator
		// makes EF call RadixNewIdValueGenerator when an entity is added while ID still holds its
		// CLR default, so callers need not set it. An ID assigned before Add is kept and not
		// replaced. Oracle pads CHAR values with blanks to the full width.
		builder.Property(_ => _.ID).HasColumnName("RegID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
		// Properties without HasColumnName, such as FirmaID here, keep their property name as the
		// column name by convention. Only the store type and length are set for them. FirmaID is
		// Char of width 3, while RegFirmaID further down is Char of width 14.
		builder.Property(_ => _.FirmaID).HasColumnType("Char").HasMaxLength(3);
		// Properties that set only HasColumnName, like Art, get the provider's default store type
		// for their CLR type. Most of the flag and option fields below follow this pattern with a
		// "Reg" prefix on the column.
		builder.Property(_ => _.Art).HasColumnName("RegArt");
		builder.Property(_ => _.Kode).HasColumnName("RegKode").HasColumnType("Char").HasMaxLength(10);
		// The three Bezeichnung columns are variable-width Varchar2 limited to 50. Unlike Char,
		// Oracle stores them without trailing padding, and EF can use the declared maximum length
		// to size parameters.
		builder.Property(_ => _.Bezeichnung1).HasColumnName("RegBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(_ => _.Bezeichnung2).HasColumnName("RegBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(_ => _.Bezeichnung3).HasColumnName("RegBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(_ => _.Kuerzel).HasColumnName("RegKuerzel").HasColumnType("Char").HasMaxLength(5);
		builder.Property(_ => _.DruckDokErforderlich).HasColumnName("RegDruckDokErforderlich");
		builder.Property(_ => _.DruckRegErforderlich).HasColumnName("RegDruckRegErforderlich");
		// AdrID1 to AdrID3 are Char 14, the same width as the RegID key. Each one is paired with
		// its own AdressenDb navigation in the FKs region, so the three address slots stay
		// independent.
		builder.Property(_ => _.AdrID1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AdrID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AdrID3).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.NummerArt).HasColumnName("RegNummerArt");
		// RegGrpID, like TxtID, DokGruppeID, WerkID and the BuchSchabID columns, is mapped only as
		// a scalar. The FKs region declares no relationship for it, so EF loads it as a plain
		// value and provides no navigation to follow.
		builder.Property(_ => _.RegGrpID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.Gesperrt).HasColumnName("RegGesperrt");
		// Bemerkung allows up to 500 characters in Varchar2. The Statuszeile, OutlookAufgabenNotiz
		// and similar free-text fields below use the same width.
		builder.Property(_ => _.Bemerkung).HasColumnName("RegBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(_ => _.Inaktiv).HasColumnName("RegInaktiv");
		// UpdateCnt is a concurrency token. EF adds its original value to the WHERE clause of
		// every UPDATE and DELETE it issues for this row. If another writer has changed the stored
		// value in the meantime, no row matches and SaveChanges throws
		// DbUpdateConcurrencyException. This mapping only marks the column; it neither generates
		// nor increments the value.
		builder.Property(_ => _.UpdateCnt).IsConcurrencyToken();
		// CreateUser and UpdateUser use the same Char 14 width as the ID-style columns. No
		// relationship is declared for either of them.
		builder.Property(_ => _.CreateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.UpdateUser).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegVerbundeneRegID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DepotID1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DepotID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DepotID3).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.TxtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DokZustandID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.WerkID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.LagerSchabID1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.LagerSchabID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DruckTitel).HasColumnName("RegDruckTitel").HasColumnType("Varchar2").HasMaxLength(200);
		builder.Property(_ => _.PreisVorschlag).HasColumnName("RegPreisVorschlag");
		builder.Property(_ => _.PreisArt).HasColumnName("RegPreisArt");
		builder.Property(_ => _.PreisEingabeInkl).HasColumnName("RegPreisEingabeInkl");
		builder.Property(_ => _.Gesamtpreis).HasColumnName("RegGesamtpreis");
		// KorrSprID is renamed to RegKorrSprID and is Char of width 3, unlike most ID columns,
		// which are 14 wide.
		builder.Property(_ => _.KorrSprID).HasColumnName("RegKorrSprID").HasColumnType("Char").HasMaxLength(3);
		builder.Property(_ => _.ProvisionsListe).HasColumnName("RegProvisionsListe");
		builder.Property(_ => _.SortierungBewegungen).HasColumnName("RegSortierungBewegungen");
		builder.Property(_ => _.FraID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.VersMittelID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.VersArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.LiefBedID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AutoKolli).HasColumnName("RegAutoKolli");
		builder.Property(_ => _.AutoGewicht).HasColumnName("RegAutoGewicht");
		builder.Property(_ => _.AutoVolumen).HasColumnName("RegAutoVolumen");
		builder.Property(_ => _.Statuszeile1).HasColumnName("RegStatuszeile1").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(_ => _.Statuszeile2).HasColumnName("RegStatuszeile2").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(_ => _.Statuszeile3).HasColumnName("RegStatuszeile3").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(_ => _.LiefID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KunID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegVerbundeneExtRegID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.ProdExtern).HasColumnName("RegProdExtern");
		builder.Property(_ => _.ZeilenNrJeJahr).HasColumnName("RegZeilenNrJeJahr");
		builder.Property(_ => _.RegVidDruckID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegMwStGrpID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.VidFolge).HasColumnName("RegVidFolge");
		builder.Property(_ => _.AutomVerbundeneReg).HasColumnName("RegAutomVerbundeneReg");
		builder.Property(_ => _.RegVerbundeneIntRegID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.EKPreisSuche).HasColumnName("RegEKPreisSuche");
		builder.Property(_ => _.NummerSperren).HasColumnName("RegNummerSperren");
		builder.Property(_ => _.VKTransportID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.EKTransportID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.DatumKontrolleWarnung).HasColumnName("RegDatumKontrolleWarnung");
		builder.Property(_ => _.Kontrolle0Mengen).HasColumnName("RegKontrolle0Mengen");
		builder.Property(_ => _.SektionEasyAzi).HasColumnName("RegSektionEasyAzi");
		builder.Property(_ => _.NummerAnzeigen).HasColumnName("RegNummerAnzeigen");
		builder.Property(_ => _.ProvBuchung).HasColumnName("RegProvBuchung");
		builder.Property(_ => _.BuchSchabID1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.BuchSchabID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.BuchSchabID3).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.PreisDatum).HasColumnName("RegPreisDatum");
		builder.Property(_ => _.PreisNurMitMenge).HasColumnName("RegPreisNurMitMenge");
		builder.Property(_ => _.RegMwStPlafGrpID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AutoMenge).HasColumnName("RegAutoMenge");
		builder.Property(_ => _.VertrLabel).HasColumnName("RegVertrLabel").HasColumnType("Char").HasMaxLength(10);
		builder.Property(_ => _.FakSchabID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.TicketBeschreibung).HasColumnName("RegTicketBeschreibung");
		builder.Property(_ => _.Extern).HasColumnName("RegExtern");
		// ExternSeqID is also Char of width 3 and is stored under the Reg-prefixed name
		// RegExternSeqID.
		builder.Property(_ => _.ExternSeqID).HasColumnName("RegExternSeqID").HasColumnType("Char").HasMaxLength(3);
		builder.Property(_ => _.NummerGlobal).HasColumnName("RegNummerGlobal");
		builder.Property(_ => _.EKPreisSchlID).HasColumnType("Char").HasMaxLength(14);
		// Clob columns carry no maximum length, so KopfTextFilterung and the other Clob fields can
		// hold text longer than the 4000-character Varchar2 columns next to them.
		builder.Property(_ => _.KopfTextFilterung).HasColumnName("RegKopfTextFilterung").HasColumnType("Clob");
		// The WhereKlausel columns are Varchar2 of 4000, the largest bounded width used in this
		// mapping. Longer text needs a Clob column such as the Filterung fields.
		builder.Property(_ => _.KopfTextWhereKlausel).HasColumnName("RegKopfTextWhereKlausel").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(_ => _.FussTextFilterung).HasColumnName("RegFussTextFilterung").HasColumnType("Clob");
		builder.Property(_ => _.FussTextWhereKlausel).HasColumnName("RegFussTextWhereKlausel").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(_ => _.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KondominiumVorsteuer).HasColumnName("RegKondominiumVorsteuer");
		builder.Property(_ => _.KontrolleAngebote).HasColumnName("RegKontrolleAngebote");
		builder.Property(_ => _.BuchSchabID4).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.ProdAuftragAutomatisch).HasColumnName("RegProdAuftragAutomatisch");
		builder.Property(_ => _.StplID1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.StplID2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.StGrpID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.MaSpTyp).HasColumnName("RegMaSpTyp");
		builder.Property(_ => _.LGLagerSchabID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.Poolvertrag).HasColumnName("RegPoolvertrag");
		builder.Property(_ => _.OutlookTerminText).HasColumnName("RegOutlookTerminText").HasColumnType("Varchar2").HasMaxLength(200);
		builder.Property(_ => _.RegVorigesRegID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.MwStKodeManuellCheck).HasColumnName("RegMwStKodeManuellCheck");
		builder.Property(_ => _.Gratisware).HasColumnName("RegGratisware");
		builder.Property(_ => _.MwStIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KoaIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KoeIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.VtsIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.ZktrIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KunRechnTraegerIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.ZahlungKontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegFirmaID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.MaterialAuftrag).HasColumnName("RegMaterialAuftrag");
		builder.Property(_ => _.ArchAktenkuerzel).HasColumnName("RegArchAktenkuerzel").HasColumnType("Varchar2").HasMaxLength(50);
		builder.Property(_ => _.ArtidRundungsdiffPrj).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegArchReportID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.ArchExportPfad).HasColumnName("RegArchExportPfad").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(_ => _.BereichID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.LagerSchabIDUmbuchungProd).HasColumnType("Char").HasMaxLength(14);
		// TransFilter, AufregFilter and FakSchabFilter are the remaining Clob columns, so they are
		// unbounded like the KopfText and FussText filters.
		builder.Property(_ => _.TransFilter).HasColumnName("RegTransFilter").HasColumnType("Clob");
		builder.Property(_ => _.LagerSchabIDAusschuss).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.ProdStuVariante).HasColumnName("RegProdStuVariante");
		builder.Property(_ => _.PSPVorlID).HasColumnType("Char").HasMaxLength(14);
		// PreisVorschlagProzedur is limited to 30 characters. PreisVorschlagProzedurMakro further
		// down allows 4000.
		builder.Property(_ => _.PreisVorschlagProzedur).HasColumnName("RegPreisVorschlagProzedur").HasColumnType("Varchar2").HasMaxLength(30);
		builder.Property(_ => _.AngZeileUebernehmen).HasColumnName("RegAngZeileUebernehmen");
		builder.Property(_ => _.AufZeileUebernehmen).HasColumnName("RegAufZeileUebernehmen");
		builder.Property(_ => _.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.Checklisten).HasColumnName("RegChecklisten");
		builder.Property(_ => _.ChkID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.KeineReservierung).HasColumnName("RegKeineReservierung");
		builder.Property(_ => _.VerrechnungsArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.EKPreisUeberLiefProv).HasColumnName("RegEKPreisUeberLiefProv");
		builder.Property(_ => _.PreisSchlIDPreisZuschlag1).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.PreisSchlIDPreisZuschlag2).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.PreisSchlIDPreisZuschlag3).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.MwStVorschlagIntDienstLeist).HasColumnName("RegMwStVorschlagIntDienstLeist");
		builder.Property(_ => _.ArtIDAbschlagszahlung).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.EKPreisSucheSNBeachten).HasColumnName("RegEKPreisSucheSNBeachten");
		builder.Property(_ => _.OutlookTerminBeschreibung).HasColumnName("RegOutlookTerminBeschreibung").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(_ => _.VorKalkalkulationBerechnung).HasColumnName("RegVorKalkalkulationBerechnung");
		builder.Property(_ => _.StplID3).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegFremdbearbRegID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.LegDocArchivieren).HasColumnName("RegLegDocArchivieren");
		builder.Property(_ => _.AktivitaetenDuplizieren).HasColumnName("RegAktivitaetenDuplizieren");
		builder.Property(_ => _.StGrpAusRTVorschlagen).HasColumnName("RegStGrpAusRTVorschlagen");
		builder.Property(_ => _.ZahlMandTyp).HasColumnName("RegZahlMandTyp");
		builder.Property(_ => _.OutlookAufgabenBetref).HasColumnName("RegOutlookAufgabenBetref").HasColumnType("Varchar2").HasMaxLength(200);
		builder.Property(_ => _.OutlookAufgabenNotiz).HasColumnName("RegOutlookAufgabenNotiz").HasColumnType("Varchar2").HasMaxLength(500);
		builder.Property(_ => _.StuExplAlleFrage).HasColumnName("RegStuExplAlleFrage");
		builder.Property(_ => _.TckTeamID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.TckSMZustandID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.TckSMFakArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AktSMZustandID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AktSMFakArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.TckMitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.TckVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AktMitArbID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.AktArtID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.RegZusFeldDefIDPreissuche).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.PreisVorschlagProzedurMakro).HasColumnName("RegPreisVorschlagProzedurMakro").HasColumnType("Varchar2").HasMaxLength(4000);
		builder.Property(_ => _.ZinsBerechnungAuf).HasColumnName("RegZinsBerechnungAuf");
		builder.Property(_ => _.NummerStart).HasColumnName("RegNummerStart");
		builder.Property(_ => _.LgsBezugAufFatturaElettroni).HasColumnName("RegLgsBezugAufFatturaElettroni");
		builder.Property(_ => _.Template).HasColumnName("RegTemplate");
		builder.Property(_ => _.SMVertrArtPeriode).HasColumnName("RegSMVertrArtPeriode");
		builder.Property(_ => _.WarnHoleRegNumber).HasColumnName("RegWarnHoleRegNumber");
		builder.Property(_ => _.AufregFilter).HasColumnName("RegAufregFilter").HasColumnType("Clob");
		builder.Property(_ => _.FakSchabFilter).HasColumnName("RegFakSchabFilter").HasColumnType("Clob");
		builder.Property(_ => _.EKSchabID).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.FakSchabIDEingang).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.VKTransportIDEingang).HasColumnType("Char").HasMaxLength(14);
		builder.Property(_ => _.OffenePosten).HasColumnName("RegOffenePosten");
		builder.Property(_ => _.KontrolleMengeSonderpreise).HasColumnName("RegKontrolleMengeSonderpreise");
		// KontrolleMwstNummer is the last scalar mapping. New properties go above the FKs region
		// so that columns and relationships stay separated.
		builder.Property(_ => _.KontrolleMwstNummer).HasColumnName("RegKontrolleMwstNummer");

		#region FKs
		// Each relationship names the navigation on RegisterDb and its scalar key column.
		// WithMany() with no argument adds no collection to the principal type, so the
		// relationship can only be navigated from the register side. Without HasForeignKey, EF
		// would create a shadow key property derived from the navigation name instead of reusing
		// the mapped column. That matters here because several navigations target the same entity
		// type.
		builder.HasOne<AdressenDb>(q => q.Adressen_AdrID1).WithMany().HasForeignKey(q => q.AdrID1);
		builder.HasOne<AdressenDb>(q => q.Adressen_AdrID2).WithMany().HasForeignKey(q => q.AdrID2);
		builder.HasOne<AdressenDb>(q => q.Adressen_AdrID3).WithMany().HasForeignKey(q => q.AdrID3);
		// This is a self-reference. RegVerbundeneRegID points at the RegID key of another register
		// row. The same pattern appears for RegVerbundeneExtRegID, RegVerbundeneIntRegID,
		// RegVorigesRegID and RegFremdbearbRegID, which makes five links back to this table.
		builder.HasOne<RegisterDb>(q => q.Register_RegVerbundeneRegID).WithMany().HasForeignKey(q => q.RegVerbundeneRegID);
		// Three separate navigations target DepotsDb, one for each of DepotID1 to DepotID3.
		// Because each has its own navigation and explicit key, EF keeps them as distinct
		// relationships.
		builder.HasOne<DepotsDb>(q => q.Depots_DepotID1).WithMany().HasForeignKey(q => q.DepotID1);
		builder.HasOne<DepotsDb>(q => q.Depots_DepotID2).WithMany().HasForeignKey(q => q.DepotID2);
		builder.HasOne<DepotsDb>(q => q.Depots_DepotID3).WithMany().HasForeignKey(q => q.DepotID3);
		// Because no HasPrincipalKey is given, DokZustandID and every other foreign key here is
		// matched against the principal entity's primary key.
		builder.HasOne<DokumenteZustaendeDb>(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
		builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen_LagerSchabID1).WithMany().HasForeignKey(q => q.LagerSchabID1);
		builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen_LagerSchabID2).WithMany().HasForeignKey(q => q.LagerSchabID2);
		// Freight carrier, shipping method, shipping type and delivery terms each link through one
		// key column and one navigation, declared in the same order as their scalar mappings.
		builder.HasOne<FraechterDb>(q => q.Fraechter).WithMany().HasForeignKey(q => q.FraID);
		builder.HasOne<VersandmittelDb>(q => q.Versandmittel).WithMany().HasForeignKey(q => q.VersMittelID);
		builder.HasOne<VersandartenDb>(q => q.Versandarten).WithMany().HasForeignKey(q => q.VersArtID);
		builder.HasOne<LieferbedingungenDb>(q => q.Lieferbedingungen).WithMany().HasForeignKey(q => q.LiefBedID);
		builder.HasOne<LieferantenDb>(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
		builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
		builder.HasOne<RegisterDb>(q => q.Register_RegVerbundeneExtRegID).WithMany().HasForeignKey(q => q.RegVerbundeneExtRegID);
		builder.HasOne<RegisterDb>(q => q.Register_RegVerbundeneIntRegID).WithMany().HasForeignKey(q => q.RegVerbundeneIntRegID);
		// Five relationships target PreisSchluesselDb: the EK price key, the Montage key and the
		// three PreisZuschlag keys. Each uses its own suffixed navigation to keep them apart.
		builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_EKPreisSchlID).WithMany().HasForeignKey(q => q.EKPreisSchlID);
		// Two expense-related links: AufwandsKontoID to KontenDb and AufwandKoaID to
		// KostenartenDb. Their Gratisware counterparts follow further down.
		builder.HasOne<KontenDb>(q => q.Konten_AufwandsKontoID).WithMany().HasForeignKey(q => q.AufwandsKontoID);
		builder.HasOne<KostenartenDb>(q => q.Kostenarten_AufwandKoaID).WithMany().HasForeignKey(q => q.AufwandKoaID);
		builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze_StplID1).WithMany().HasForeignKey(q => q.StplID1);
		builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze_StplID2).WithMany().HasForeignKey(q => q.StplID2);
		builder.HasOne<SteuergruppenDb>(q => q.Steuergruppen).WithMany().HasForeignKey(q => q.StGrpID);
		// Five relationships target LagerSchablonenDb: LagerSchabID1, LagerSchabID2,
		// LGLagerSchabID, LagerSchabIDUmbuchungProd and LagerSchabIDAusschuss. Each one is named
		// after its key column.
		builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen_LGLagerSchabID).WithMany().HasForeignKey(q => q.LGLagerSchabID);
		builder.HasOne<RegisterDb>(q => q.Register_RegVorigesRegID).WithMany().HasForeignKey(q => q.RegVorigesRegID);
		// The Gratisware links follow. Three of the Gratisware ID columns, MwStIDGratisware,
		// KontoIDGratisware and ZahlungKontoIDGratisware, get navigations into MwStKodesDb and
		// KontenDb. KoeIDGratisware gets one into KostenebenenDb. VtsIDGratisware and
		// ZktrIDGratisware remain plain columns without relationships.
		builder.HasOne<MwStKodesDb>(q => q.MwStKodes_MwStIDGratisware).WithMany().HasForeignKey(q => q.MwStIDGratisware);
		builder.HasOne<KontenDb>(q => q.Konten_KontoIDGratisware).WithMany().HasForeignKey(q => q.KontoIDGratisware);
		builder.HasOne<KostenartenDb>(q => q.Kostenarten_KoaIDGratisware).WithMany().HasForeignKey(q => q.KoaIDGratisware);
		builder.HasOne<KostenebenenDb>(q => q.Kostenebenen_KoeIDGratisware).WithMany().HasForeignKey(q => q.KoeIDGratisware);
		// A second relationship to KundenDb, separate from the KunID link above, connects the
		// Gratisware billing customer.
		builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerIDGratisware).WithMany().HasForeignKey(q => q.KunRechnTraegerIDGratisware);
		builder.HasOne<KontenDb>(q => q.Konten_ZahlungKontoIDGratisware).WithMany().HasForeignKey(q => q.ZahlungKontoIDGratisware);
		// ArtikelDb is targeted three times: for rounding differences, the billing type and the
		// down-payment article. Each has its own navigation.
		builder.HasOne<ArtikelDb>(q => q.Artikel_ArtidRundungsdiffPrj).WithMany().HasForeignKey(q => q.ArtidRundungsdiffPrj);
		builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen_LagerSchabIDUmbuchungProd).WithMany().HasForeignKey(q => q.LagerSchabIDUmbuchungProd);
		builder.HasOne<LagerSchablonenDb>(q => q.LagerSchablonen_LagerSchabIDAusschuss).WithMany().HasForeignKey(q => q.LagerSchabIDAusschuss);
		builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisSchlIDMontage).WithMany().HasForeignKey(q => q.PreisSchlIDMontage);
		builder.HasOne<ArtikelDb>(q => q.Artikel_VerrechnungsArtID).WithMany().HasForeignKey(q => q.VerrechnungsArtID);
		builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisSchlIDPreisZuschlag1).WithMany().HasForeignKey(q => q.PreisSchlIDPreisZuschlag1);
		builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisSchlIDPreisZuschlag2).WithMany().HasForeignKey(q => q.PreisSchlIDPreisZuschlag2);
		builder.HasOne<PreisSchluesselDb>(q => q.PreisSchluessel_PreisSchlIDPreisZuschlag3).WithMany().HasForeignKey(q => q.PreisSchlIDPreisZuschlag3);
		builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDAbschlagszahlung).WithMany().HasForeignKey(q => q.ArtIDAbschlagszahlung);
		builder.HasOne<StellplaetzeDb>(q => q.Stellplaetze_StplID3).WithMany().HasForeignKey(q => q.StplID3);
		builder.HasOne<RegisterDb>(q => q.Register_RegFremdbearbRegID).WithMany().HasForeignKey(q => q.RegFremdbearbRegID);
		// The ticket links cover the team, two employee roles, and the activity employee in the
		// next lines. TckSMZustandID, TckSMFakArtID and AktArtID are mapped only as columns.
		builder.HasOne<TeamsDb>(q => q.Teams_TckTeamID).WithMany().HasForeignKey(q => q.TckTeamID);
		builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_TckMitArbID).WithMany().HasForeignKey(q => q.TckMitArbID);
		builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_TckVerantwMitArbID).WithMany().HasForeignKey(q => q.TckVerantwMitArbID);
		builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_AktMitArbID).WithMany().HasForeignKey(q => q.AktMitArbID);
		// The last relationship ties RegZusFeldDefIDPreissuche to ZusatzFelderDefDb. Any
		// relationship added later needs both a navigation on RegisterDb and a mapped key
		// property, following the same HasOne/WithMany/HasForeignKey pattern.
		builder.HasOne<ZusatzFelderDefDb>(q => q.ZusatzFelderDef_RegZusFeldDefIDPreissuche).WithMany().HasForeignKey(q => q.RegZusFeldDefIDPreissuche);
		#endregion
	}
}
