/*
 * Maps the RegisterDb entity onto the REGISTER table for Entity Framework Core. When EF Core
 * builds its model it calls Configure, which records the table, the key with its value generator,
 * each column's name, type and length, one concurrency token and ten reference relationships.
 * Properties renamed with HasColumnName get a "Reg" prefix on their column. The others, mostly
 * ...ID references, keep their property name as the column name by convention. The Varchar2 and
 * Clob column types are Oracle types, so the mapping targets an Oracle schema, and nothing here
 * runs per row: it only shapes the SQL EF Core issues for reads and writes.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl.Configuration
{
    /// <summary>
    /// Holds no state. Its single method receives the builder for RegisterDb and applies every
    /// setting to it directly.
    /// </summary>
    public class RegisterDbConfiguration : IEntityTypeConfiguration<RegisterDb>
    {
		/// <summary>
		/// Each fluent call only records a setting on the builder. If the same property were
		/// configured twice, the later call would override the earlier one, so any change to a
		/// column belongs on its existing line.
		/// </summary>
		public void Configure(EntityTypeBuilder<RegisterDb> builder)
		{
			// EF Core uses this table name as given, so it must match the table's name in the
			// database exactly, capitals included.
			builder.ToTable("REGISTER");

			// Standard fields
			builder.HasKey(b => b.ID);
			// The key property ID lives in column RegID as 14 characters. Because of
			// HasValueGenerator, EF Core asks RadixNewIdValueGenerator for a value when a new
			// RegisterDb is added while ID still holds its default (null). An ID already set
			// before Add is kept, and the key comes from the application, not from the database.
			builder.Property(b => b.ID).HasColumnName("RegID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
			// FirmaID has no HasColumnName, so its column is named FirmaID. At three characters it
			// is much narrower than the 14-character IDs used for most other references.
			builder.Property(b => b.FirmaID).HasColumnType("Char").HasMaxLength(3);
			// Properties given only a column name take their database type from their CLR type
			// through the provider's default mapping.
			builder.Property(b => b.Art).HasColumnName("RegArt");
			// Char is fixed-length, so a Kode shorter than 10 characters is padded with blanks by
			// the database. Code that compares stored values with trimmed input has to allow for
			// that.
			builder.Property(b => b.Kode).HasColumnName("RegKode").HasColumnType("Char").HasMaxLength(10);
			// The three Bezeichnung columns share the same Varchar2 type and 50-character limit.
			// Varchar2 stores values without blank padding.
			builder.Property(b => b.Bezeichnung1).HasColumnName("RegBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(b => b.Bezeichnung2).HasColumnName("RegBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(b => b.Bezeichnung3).HasColumnName("RegBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(b => b.Kuerzel).HasColumnName("RegKuerzel").HasColumnType("Char").HasMaxLength(5);
			builder.Property(b => b.DruckDokErforderlich).HasColumnName("RegDruckDokErforderlich");
			builder.Property(b => b.DruckRegErforderlich).HasColumnName("RegDruckRegErforderlich");
			// AdrID1 to AdrID3, like most ...ID properties below, are mapped only as 14-character
			// columns. No navigation or foreign key is configured for them in this method, so EF
			// Core treats them as plain values.
			builder.Property(b => b.AdrID1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AdrID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AdrID3).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.NummerArt).HasColumnName("RegNummerArt");
			// RegGrpID already starts with "Reg" and has no HasColumnName, so the property name is
			// used unchanged as the column name.
			builder.Property(b => b.RegGrpID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.Gesperrt).HasColumnName("RegGesperrt");
			builder.Property(b => b.Bemerkung).HasColumnName("RegBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(b => b.Inaktiv).HasColumnName("RegInaktiv");
			// EF Core adds the original UpdateCnt to the WHERE clause of each UPDATE and DELETE
			// for this entity. If no row matches because another writer changed the value,
			// SaveChanges throws DbUpdateConcurrencyException. EF Core does not change this value
			// itself, so the check only detects later writes if the stored count changes on each
			// update.
			builder.Property(b => b.UpdateCnt).IsConcurrencyToken(true);
			// CreateUser and UpdateUser use the same 14-character Char format as the record IDs.
			builder.Property(b => b.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.UpdateUser).HasColumnType("Char").HasMaxLength(14);

			// Additional fields
			builder.Property(b => b.RegVerbundeneRegID).HasColumnType("Char").HasMaxLength(14);
			// The depot, text, document and storage references from here on follow the same
			// 14-character pattern without a configured relationship.
			builder.Property(b => b.DepotID1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.DepotID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.DepotID3).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.TxtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.DokZustandID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.WerkID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.LagerSchabID1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.LagerSchabID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.DruckTitel).HasColumnName("RegDruckTitel").HasColumnType("Varchar2").HasMaxLength(200);
			builder.Property(b => b.PreisVorschlag).HasColumnName("RegPreisVorschlag");
			builder.Property(b => b.PreisArt).HasColumnName("RegPreisArt");
			builder.Property(b => b.PreisEingabeInkl).HasColumnName("RegPreisEingabeInkl");
			builder.Property(b => b.Gesamtpreis).HasColumnName("RegGesamtpreis");
			// KorrSprID gets a "Reg" prefix and three characters, like FirmaID. Most other ...ID
			// columns keep their property name and 14 characters.
			builder.Property(b => b.KorrSprID).HasColumnName("RegKorrSprID").HasColumnType("Char").HasMaxLength(3);
			builder.Property(b => b.ProvisionsListe).HasColumnName("RegProvisionsListe");
			builder.Property(b => b.SortierungBewegungen).HasColumnName("RegSortierungBewegungen");
			builder.Property(b => b.FraID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.VersMittelID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.VersArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.LiefBedID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AutoKolli).HasColumnName("RegAutoKolli");
			builder.Property(b => b.AutoGewicht).HasColumnName("RegAutoGewicht");
			builder.Property(b => b.AutoVolumen).HasColumnName("RegAutoVolumen");
			// Each of the three status lines holds up to 500 characters, the same limit as
			// Bemerkung.
			builder.Property(b => b.Statuszeile1).HasColumnName("RegStatuszeile1").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(b => b.Statuszeile2).HasColumnName("RegStatuszeile2").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(b => b.Statuszeile3).HasColumnName("RegStatuszeile3").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(b => b.LiefID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KunID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.RegVerbundeneExtRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.ProdExtern).HasColumnName("RegProdExtern");
			builder.Property(b => b.ZeilenNrJeJahr).HasColumnName("RegZeilenNrJeJahr");
			builder.Property(b => b.RegVidDruckID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.RegMwStGrpID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.VidFolge).HasColumnName("RegVidFolge");
			builder.Property(b => b.AutomVerbundeneReg).HasColumnName("RegAutomVerbundeneReg");
			builder.Property(b => b.RegVerbundeneIntRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.EKPreisSuche).HasColumnName("RegEKPreisSuche");
			builder.Property(b => b.NummerSperren).HasColumnName("RegNummerSperren");
			builder.Property(b => b.VKTransportID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.EKTransportID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.DatumKontrolleWarnung).HasColumnName("RegDatumKontrolleWarnung");
			builder.Property(b => b.Kontrolle0Mengen).HasColumnName("RegKontrolle0Mengen");
			builder.Property(b => b.SektionEasyAzi).HasColumnName("RegSektionEasyAzi");
			builder.Property(b => b.NummerAnzeigen).HasColumnName("RegNummerAnzeigen");
			builder.Property(b => b.ProvBuchung).HasColumnName("RegProvBuchung");
			builder.Property(b => b.BuchSchabID1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.BuchSchabID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.BuchSchabID3).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.PreisDatum).HasColumnName("RegPreisDatum");
			builder.Property(b => b.PreisNurMitMenge).HasColumnName("RegPreisNurMitMenge");
			builder.Property(b => b.RegMwStPlafGrpID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AutoMenge).HasColumnName("RegAutoMenge");
			builder.Property(b => b.VertrLabel).HasColumnName("RegVertrLabel").HasColumnType("Char").HasMaxLength(10);
			builder.Property(b => b.FakSchabID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.TicketBeschreibung).HasColumnName("RegTicketBeschreibung");
			builder.Property(b => b.Extern).HasColumnName("RegExtern");
			// ExternSeqID is also a three-character Char column with the "Reg" prefix.
			builder.Property(b => b.ExternSeqID).HasColumnName("RegExternSeqID").HasColumnType("Char").HasMaxLength(3);
			builder.Property(b => b.NummerGlobal).HasColumnName("RegNummerGlobal");
			builder.Property(b => b.EKPreisSchlID).HasColumnType("Char").HasMaxLength(14);
			// Clob columns hold text of any length, so no HasMaxLength is set. Each filter text is
			// paired with a Where clause column limited to 4000 characters, as the next line shows
			// for the header text.
			builder.Property(b => b.KopfTextFilterung).HasColumnName("RegKopfTextFilterung").HasColumnType("Clob");
			builder.Property(b => b.KopfTextWhereKlausel).HasColumnName("RegKopfTextWhereKlausel").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property(b => b.FussTextFilterung).HasColumnName("RegFussTextFilterung").HasColumnType("Clob");
			builder.Property(b => b.FussTextWhereKlausel).HasColumnName("RegFussTextWhereKlausel").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property(b => b.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KondominiumVorsteuer).HasColumnName("RegKondominiumVorsteuer");
			builder.Property(b => b.KontrolleAngebote).HasColumnName("RegKontrolleAngebote");
			builder.Property(b => b.BuchSchabID4).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.ProdAuftragAutomatisch).HasColumnName("RegProdAuftragAutomatisch");
			builder.Property(b => b.StplID1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.StplID2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.StGrpID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.MaSpTyp).HasColumnName("RegMaSpTyp");
			builder.Property(b => b.LGLagerSchabID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.Poolvertrag).HasColumnName("RegPoolvertrag");
			builder.Property(b => b.OutlookTerminText).HasColumnName("RegOutlookTerminText").HasColumnType("Varchar2").HasMaxLength(200);
			builder.Property(b => b.RegVorigesRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.MwStKodeManuellCheck).HasColumnName("RegMwStKodeManuellCheck");
			builder.Property(b => b.Gratisware).HasColumnName("RegGratisware");
			builder.Property(b => b.MwStIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KoaIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KoeIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.VtsIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.ZktrIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KunRechnTraegerIDGratisware).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.ZahlungKontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
			// RegFirmaID is 14 characters wide while FirmaID is 3, so a value from this column
			// does not fit into FirmaID.
			builder.Property(b => b.RegFirmaID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.MaterialAuftrag).HasColumnName("RegMaterialAuftrag");
			builder.Property(b => b.ArchAktenkuerzel).HasColumnName("RegArchAktenkuerzel").HasColumnType("Varchar2").HasMaxLength(50);
			builder.Property(b => b.ArtidRundungsdiffPrj).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.RegArchReportID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.ArchExportPfad).HasColumnName("RegArchExportPfad").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property(b => b.BereichID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.LagerSchabIDUmbuchungProd).HasColumnType("Char").HasMaxLength(14);
			// TransFilter is another unbounded Clob text column, like the header and footer
			// filters.
			builder.Property(b => b.TransFilter).HasColumnName("RegTransFilter").HasColumnType("Clob");
			builder.Property(b => b.LagerSchabIDAusschuss).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.ProdStuVariante).HasColumnName("RegProdStuVariante");
			builder.Property(b => b.PSPVorlID).HasColumnType("Char").HasMaxLength(14);
			// PreisVorschlagProzedur allows only 30 characters, while PreisVorschlagProzedurMakro
			// further down allows 4000.
			builder.Property(b => b.PreisVorschlagProzedur).HasColumnName("RegPreisVorschlagProzedur").HasColumnType("Varchar2").HasMaxLength(30);
			builder.Property(b => b.AngZeileUebernehmen).HasColumnName("RegAngZeileUebernehmen");
			builder.Property(b => b.AufZeileUebernehmen).HasColumnName("RegAufZeileUebernehmen");
			builder.Property(b => b.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.Checklisten).HasColumnName("RegChecklisten");
			builder.Property(b => b.ChkID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.KeineReservierung).HasColumnName("RegKeineReservierung");
			builder.Property(b => b.VerrechnungsArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.EKPreisUeberLiefProv).HasColumnName("RegEKPreisUeberLiefProv");
			builder.Property(b => b.PreisSchlIDPreisZuschlag1).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.PreisSchlIDPreisZuschlag2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.PreisSchlIDPreisZuschlag3).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.MwStVorschlagIntDienstLeist).HasColumnName("RegMwStVorschlagIntDienstLeist");
			builder.Property(b => b.ArtIDAbschlagszahlung).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.EKPreisSucheSNBeachten).HasColumnName("RegEKPreisSucheSNBeachten");
			builder.Property(b => b.OutlookTerminBeschreibung).HasColumnName("RegOutlookTerminBeschreibung").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property(b => b.VorKalkalkulationBerechnung).HasColumnName("RegVorKalkalkulationBerechnung");
			builder.Property(b => b.StplID3).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.RegFremdbearbRegID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.LegDocArchivieren).HasColumnName("RegLegDocArchivieren");
			builder.Property(b => b.AktivitaetenDuplizieren).HasColumnName("RegAktivitaetenDuplizieren");
			builder.Property(b => b.StGrpAusRTVorschlagen).HasColumnName("RegStGrpAusRTVorschlagen");
			builder.Property(b => b.ZahlMandTyp).HasColumnName("RegZahlMandTyp");
			builder.Property(b => b.OutlookAufgabenBetref).HasColumnName("RegOutlookAufgabenBetref").HasColumnType("Varchar2").HasMaxLength(200);
			builder.Property(b => b.OutlookAufgabenNotiz).HasColumnName("RegOutlookAufgabenNotiz").HasColumnType("Varchar2").HasMaxLength(500);
			builder.Property(b => b.StuExplAlleFrage).HasColumnName("RegStuExplAlleFrage");
			builder.Property(b => b.TckTeamID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.TckSMZustandID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.TckSMFakArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AktSMZustandID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AktSMFakArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.TckMitArbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.TckVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AktMitArbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.AktArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.RegZusFeldDefIDPreissuche).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.PreisVorschlagProzedurMakro).HasColumnName("RegPreisVorschlagProzedurMakro").HasColumnType("Varchar2").HasMaxLength(4000);
			builder.Property(b => b.ZinsBerechnungAuf).HasColumnName("RegZinsBerechnungAuf");
			builder.Property(b => b.NummerStart).HasColumnName("RegNummerStart");
			builder.Property(b => b.LgsBezugAufFatturaElettroni).HasColumnName("RegLgsBezugAufFatturaElettroni");
			builder.Property(b => b.Template).HasColumnName("RegTemplate");
			builder.Property(b => b.SMVertrArtPeriode).HasColumnName("RegSMVertrArtPeriode");
			builder.Property(b => b.WarnHoleRegNumber).HasColumnName("RegWarnHoleRegNumber");
			// AufregFilter and FakSchabFilter are Clob columns like the other filter texts, with
			// no length limit.
			builder.Property(b => b.AufregFilter).HasColumnName("RegAufregFilter").HasColumnType("Clob");
			builder.Property(b => b.FakSchabFilter).HasColumnName("RegFakSchabFilter").HasColumnType("Clob");
			builder.Property(b => b.EKSchabID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.FakSchabIDEingang).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.VKTransportIDEingang).HasColumnType("Char").HasMaxLength(14);
			builder.Property(b => b.OffenePosten).HasColumnName("RegOffenePosten");
			builder.Property(b => b.KontrolleMengeSonderpreise).HasColumnName("RegKontrolleMengeSonderpreise");
			// This is the last scalar mapping. Any property of RegisterDb not configured above is
			// still mapped by EF Core's conventions under its own name.
			builder.Property(b => b.KontrolleMwstNummer).HasColumnName("RegKontrolleMwstNummer");

			// WithMany() is given no navigation, so the target has no collection back to this row.
			// The foreign key is the string property mapped above and refers to the target's
			// primary key. Here the target is RegisterDb itself, so RegVerbundeneRegID holds the
			// RegID of another REGISTER row.
			builder.HasOne(q => q.Register_RegVerbundeneRegID)
				.WithMany()
				.HasForeignKey(q => q.RegVerbundeneRegID);

			// Same self-reference pattern for the external link. Because the relationship is
			// one-to-many, several rows may point to the same row.
			builder.HasOne(q => q.Register_RegVerbundeneExtRegID)
				.WithMany()
				.HasForeignKey(q => q.RegVerbundeneExtRegID);

			// Third self-reference, for the internal link. It uses its own FK column, so it is
			// independent of the two links above.
			builder.HasOne(q => q.Register_RegVerbundeneIntRegID)
				.WithMany()
				.HasForeignKey(q => q.RegVerbundeneIntRegID);

			// RegVorigesRegID also points to another REGISTER row. EF Core fills
			// Register_RegVorigesRegID only when that row is loaded into the same context, for
			// example through Include.
			builder.HasOne(q => q.Register_RegVorigesRegID)
				.WithMany()
				.HasForeignKey(q => q.RegVorigesRegID);

			// Three references go to the Artikel entity. Their FK names follow no common pattern
			// (ArtidRundungsdiffPrj, VerrechnungsArtID, ArtIDAbschlagszahlung), so each navigation
			// is paired with its FK explicitly rather than left to convention.
			builder.HasOne(q => q.Artikel_ArtidRundungsdiffPrj)
				.WithMany()
				.HasForeignKey(q => q.ArtidRundungsdiffPrj);

			// VerrechnungsArtID, mapped above as a 14-character column, is the FK to an Artikel
			// key.
			builder.HasOne(q => q.Artikel_VerrechnungsArtID)
				.WithMany()
				.HasForeignKey(q => q.VerrechnungsArtID);

			// ArtIDAbschlagszahlung references Artikel the same way.
			builder.HasOne(q => q.Artikel_ArtIDAbschlagszahlung)
				.WithMany()
				.HasForeignKey(q => q.ArtIDAbschlagszahlung);

			// Fifth and last self-reference to RegisterDb. With five FKs pointing back at
			// REGISTER, a query that includes all of them joins the table to itself once per
			// included navigation.
			builder.HasOne(q => q.Register_RegFremdbearbRegID)
				.WithMany()
				.HasForeignKey(q => q.RegFremdbearbRegID);

			// Two references go to SMZustaende, one through the Tck column and one through the Akt
			// column. The matching TckSMFakArtID and AktSMFakArtID columns have no relationship
			// configured here.
			builder.HasOne(q => q.SMZustaende_TckSMZustandID)
				.WithMany()
				.HasForeignKey(q => q.TckSMZustandID);

			// Last of the ten relationships. Each one uses a separate FK column, so EF Core keeps
			// them apart and never merges two navigations into one relationship.
			builder.HasOne(q => q.SMZustaende_AktSMZustandID)
				.WithMany()
				.HasForeignKey(q => q.AktSMZustandID);
		}
    }
}
