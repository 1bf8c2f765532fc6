/*
 * Maps the SMVertraegeDb entity onto the SMVERTRAEGE table for Entity Framework Core, which calls
 * Configure while it builds the model for a context that applies this configuration. Configure
 * first fixes the table and key. It then gives each scalar property its column name, store type
 * and length, and ends with the reference navigations and their foreign key properties. Nothing
 * here runs per query or per save; the recorded metadata decides the SQL EF Core generates, the
 * key value set on insert, the concurrency check on update and which related rows a navigation can
 * load. The store types Char, Varchar2 and Clob are Oracle types, so the mapping expects an Oracle
 * database.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
	/// <summary>
	/// Holds no state: EF Core passes in the builder for SMVertraegeDb, so every rule of the
	/// mapping lives in Configure. Public properties of the entity that are not mentioned here are
	/// still mapped by EF Core's conventions, unless excluded elsewhere, with a column named after
	/// the property and a type picked from its CLR type.
	/// </summary>
	public class SMVertraegeDbConfiguration : IEntityTypeConfiguration<SMVertraegeDb>
	{
		/// <summary>
		/// The fluent calls all feed one model, so their order across different properties does not
		/// matter; a second call for the same property would override the first. A property with
		/// HasColumnName reads the SMVertr-prefixed column given there, while one without it uses
		/// its own name as the column name, so FirmaID is read from a column called FirmaID.
		/// </summary>
		public void Configure(EntityTypeBuilder<SMVertraegeDb> builder)
		{
			// Without ToTable, EF Core would name the table after the DbSet property or the entity
			// type. Every query and save for this entity uses this name, so changing it points all
			// of them at another table.
			builder.ToTable("SMVERTRAEGE");

			//Vertrag
			builder.HasKey(e => e.ID);
			// The key lives in column SMVertrID as a 14-character Char. HasValueGenerator makes EF
			// Core create the ID when a new SMVertraegeDb is added to the context while ID still
			// holds its default value. For example, Add(new SMVertraegeDb()) gets an ID from
			// RadixNewIdValueGenerator before the insert, whereas an entity added with an ID
			// already set keeps it. The three self-referencing foreign keys further down use the
			// same Char width of 14, so they can hold any key this column holds.
			builder.Property(q => q.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("SMVertrID").HasValueGenerator<RadixNewIdValueGenerator>();
			// Char columns have a fixed width: the database pads a shorter value with blanks to
			// the declared width. A two-character FirmaID therefore comes back with one trailing
			// blank, and code that compares such values has to allow for the padding.
			builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
			// The Char(14) ID properties in this list refer to rows elsewhere. Only those named in
			// a HasOne call at the end of Configure become relationships with a navigation,
			// SMVertrRegID among them. Others, such as FirmaID, ArtID, PrjID, ZArtID, LiefID or
			// VertrID, stay plain columns in this model.
			builder.Property(q => q.SMVertrRegID).HasColumnType("Char").HasMaxLength(14);
			// Width 8 rather than the 14 used for the ID columns; the property is read from column
			// SMVertrKJahr.
			builder.Property(q => q.KJahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("SMVertrKJahr");
			// Without HasColumnType, the store type comes from the provider's default mapping for
			// the property's CLR type. The same holds for every date, flag and amount below that
			// only gets a column name.
			builder.Property(q => q.Nummer).HasColumnName("SMVertrNummer");
			// Char of width 1, so the column holds at most a single character per contract.
			builder.Property(q => q.NummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("SMVertrNummerZusatz");
			builder.Property(q => q.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SMVertrBezeichnung1");
			builder.Property(q => q.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SMVertrBezeichnung2");
			builder.Property(q => q.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SMVertrBezeichnung3");
			// Clob has no length cap in this mapping. Bemerkung and WartTechBeschr below are
			// Varchar2 limited to 4000, so longer free text only fits in this column.
			builder.Property(q => q.Text).HasColumnType("Clob").HasColumnName("SMVertrText");
			builder.Property(q => q.Datum).HasColumnName("SMVertrDatum");
			builder.Property(q => q.GueltigBis).HasColumnName("SMVertrGueltigBis");
			builder.Property(q => q.Faelligkeit).HasColumnName("SMVertrFaelligkeit");
			builder.Property(q => q.Erledigt).HasColumnName("SMVertrErledigt");
			builder.Property(q => q.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.StundenPaket).HasColumnName("SMVertrStundenPaket");
			builder.Property(q => q.Stunden).HasColumnName("SMVertrStunden");
			builder.Property(q => q.StundenVerbraucht).HasColumnName("SMVertrStundenVerbraucht");
			builder.Property(q => q.Einsatzpauschale).HasColumnName("SMVertrEinsatzpauschale");
			builder.Property(q => q.EPKlaID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.MaterialSMFakArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrBemerkung");
			builder.Property(q => q.Gesperrt).HasColumnName("SMVertrGesperrt");
			// As a concurrency token, the value UpdateCnt had when the contract was loaded goes
			// into the WHERE clause of every UPDATE and DELETE EF Core issues for it. If another
			// writer has changed the row's UpdateCnt in the meantime, no row matches and
			// SaveChanges throws DbUpdateConcurrencyException instead of overwriting. Nothing in
			// this mapping changes UpdateCnt, so a conflict is only detected when the saving code
			// changes the counter. The column name defaults to UpdateCnt.
			builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
			// CreateUser and UpdateUser use the same Char(14) form as the ID columns, but no
			// relationship is declared for either, so neither has a navigation in this model.
			builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.GueltigVon).HasColumnName("SMVertrGueltigVon");
			builder.Property(q => q.PriorID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.EPStunden).HasColumnName("SMVertrEPStunden");
			builder.Property(q => q.UmbuchenStunden).HasColumnName("SMVertrUmbuchenStunden");
			builder.Property(q => q.UmbuchenBetragHW).HasColumnName("SMVertrUmbuchenBetragHW");
			builder.Property(q => q.ArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.WertHW).HasColumnName("SMVertrWertHW");
			builder.Property(q => q.Vorschlagen).HasColumnName("SMVertrVorschlagen");
			builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14);
			// Holds the key of another row in SMVERTRAEGE. The self relationship declared below
			// lets a contract reach that row through SMVertraege_PoolSMVertrID.
			builder.Property(q => q.PoolSMVertrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Kuendigungsfrist).HasColumnName("SMVertrKuendigungsfrist");
			builder.Property(q => q.AutoVerlaengerung).HasColumnName("SMVertrAutoVerlaengerung");
			builder.Property(q => q.Verlaengerung).HasColumnName("SMVertrVerlaengerung");
			builder.Property(q => q.GekuendigtAm).HasColumnName("SMVertrGekuendigtAm");
			builder.Property(q => q.KuenGrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AbrechnPeriode).HasColumnName("SMVertrAbrechnPeriode");
			builder.Property(q => q.AbrechnPeriode1).HasColumnName("SMVertrAbrechnPeriode1");
			builder.Property(q => q.Typ).HasColumnName("SMVertrTyp");
			builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VorausZahlung).HasColumnName("SMVertrVorausZahlung");
			builder.Property(q => q.Snid).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZaehlerAbrechnPeriode1).HasColumnName("SMVertrZaehlerAbrechnPeriode1");
			builder.Property(q => q.ZaehlerAbrechnPeriode).HasColumnName("SMVertrZaehlerAbrechnPeriode");
			builder.Property(q => q.AbrechnPeriode1Bis).HasColumnName("SMVertrAbrechnPeriode1Bis");
			builder.Property(q => q.AbrechnKomp).HasColumnName("SMVertrAbrechnKomp");
			builder.Property(q => q.ZaehlerPeriode1Bis).HasColumnName("SMVertrZaehlerPeriode1Bis");
			builder.Property(q => q.ZaehlerAbrechnKomp).HasColumnName("SMVertrZaehlerAbrechnKomp");
			// The property and its column SMVertrKundeVetrNr are linked only by this
			// HasColumnName. A renamed property keeps reading the same column as long as this
			// string stays unchanged.
			builder.Property(q => q.KundeVetrNr).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SMVertrKundeVetrNr");
			builder.Property(q => q.PreisErhoehAutom).HasColumnName("SMVertrPreisErhoehAutom");
			builder.Property(q => q.PreisErhoehProzent).HasColumnName("SMVertrPreisErhoehProzent");
			builder.Property(q => q.PreisErhoehAb).HasColumnName("SMVertrPreisErhoehAb");
			builder.Property(q => q.PreisErhoehAb1).HasColumnName("SMVertrPreisErhoehAb1");
			builder.Property(q => q.PreisErhoehPeriode).HasColumnName("SMVertrPreisErhoehPeriode");
			builder.Property(q => q.ServiceManagement).HasColumnName("SMVertrServiceManagement");
			builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
			// With no HasColumnName, the column is the property name itself. Renaming
			// LiefRechnTragerID in code would therefore change the column EF Core queries, unlike
			// properties with an explicit column name.
			builder.Property(q => q.LiefRechnTragerID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Rechnungsgruppe).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SMVertrRechnungsgruppe");
			builder.Property(q => q.MwStBerechnung).HasColumnName("SMVertrMwStBerechnung");
			builder.Property(q => q.TypEURechnung).HasColumnName("SMVertrTypEURechnung");
			builder.Property(q => q.KaLaufzeit).HasColumnName("SMVertrKaLaufzeit");
			builder.Property(q => q.KaAbschreibungsdauer).HasColumnName("SMVertrKaAbschreibungsdauer");
			builder.Property(q => q.KaAbrechnPeriode).HasColumnName("SMVertrKaAbrechnPeriode");
			builder.Property(q => q.KaZAbrechnPeriode).HasColumnName("SMVertrKaZAbrechnPeriode");
			builder.Property(q => q.KaZinsen).HasColumnName("SMVertrKaZinsen");
			builder.Property(q => q.KaSpesenProRateHW).HasColumnName("SMVertrKaSpesenProRateHW");
			builder.Property(q => q.Ka).HasColumnName("SMVertrKa");
			builder.Property(q => q.SMVertrKaArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.StuID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrKaMietArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrKaPauschArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrKaSpesProRateArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KaAngKomp).HasColumnName("SMVertrKaAngKomp");
			builder.Property(q => q.SMVertrKaTextArtikelID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KZusAdrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ArtPerioden).HasColumnName("SMVertrArtPerioden");
			builder.Property(q => q.EPKlaIDFeiertage).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.EPKlaIDSamstag).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.EPKlaIDSonderzeit).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZArtIDZaehlAbrech).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZaehlerAbrechnZusamm).HasColumnName("SMVertrZaehlerAbrechnZusamm");
			builder.Property(q => q.ZaehlerAbrechnNegativ).HasColumnName("SMVertrZaehlerAbrechnNegativ");
			// VertrID uses the Char(14) ID form but is not named in any HasOne call, so EF Core
			// gives it no navigation and, from this configuration, no foreign key.
			builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KaFaktor).HasColumnName("SMVertrKaFaktor");
			builder.Property(q => q.AlterSMVertrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.Standort).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SMVertrStandort");
			builder.Property(q => q.CIG).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("SMVertrCIG");
			builder.Property(q => q.CUP).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("SMVertrCUP");
			builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZArtIDEinmalVerrechn).HasColumnType("Char").HasMaxLength(14);
			// Fixed width 20, so a shorter barcode is stored padded with blanks up to 20
			// characters. The neighbouring TokenArchivierung is Varchar2 and keeps the length it
			// was given.
			builder.Property(q => q.BarcodeArchivierung).HasColumnType("Char").HasMaxLength(20).HasColumnName("SMVertrBarcodeArchivierung");
			builder.Property(q => q.TokenArchivierung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SMVertrTokenArchivierung");
			builder.Property(q => q.ExportiertDatumZeit).HasColumnName("SMVertrExportiertDatumZeit");
			builder.Property(q => q.ArchiviertDatumZeit).HasColumnName("SMVertrArchiviertDatumZeit");
			builder.Property(q => q.ManuelleArchivierung).HasColumnName("SMVertrManuelleArchivierung");
			builder.Property(q => q.Position).HasColumnName("SMVertrPosition");
			builder.Property(q => q.AufID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KoeID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrArtIDBlack).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrArtIDYellow).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrArtIDCyan).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrArtIDMagenta).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BnkAltID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BnkAltIDZaehlAbrech).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BnkAltIDEinmalVerrechn).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZaehlerAbrechnAb).HasColumnName("SMVertrZaehlerAbrechnAb");
			builder.Property(q => q.RUP).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SMVertrRUP");
			builder.Property(q => q.DEC).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SMVertrDEC");
			builder.Property(q => q.KodeAusschr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SMVertrKodeAusschr");
			builder.Property(q => q.ArtIDAbrechnKompKun).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrWartArtID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.WartPreis).HasColumnName("SMVertrWartPreis");
			builder.Property(q => q.WartRabatt1).HasColumnName("SMVertrWartRabatt1");
			builder.Property(q => q.WartRabatt2).HasColumnName("SMVertrWartRabatt2");
			builder.Property(q => q.WartRabatt3).HasColumnName("SMVertrWartRabatt3");
			builder.Property(q => q.WartRabatt4).HasColumnName("SMVertrWartRabatt4");
			builder.Property(q => q.WartRabatt5).HasColumnName("SMVertrWartRabatt5");
			builder.Property(q => q.WartWarenrabatt).HasColumnName("SMVertrWartWarenrabatt");
			builder.Property(q => q.WartZeitenFakt).HasColumnName("SMVertrWartZeitenFakt");
			builder.Property(q => q.WartEinzelteileFakt).HasColumnName("SMVertrWartEinzelteileFakt");
			builder.Property(q => q.SMVertrMitarbID4Tck).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.MwstSplitPayment).HasColumnName("SMVertrMwstSplitPayment");
			builder.Property(q => q.WartMenge).HasColumnName("SMVertrWartMenge");
			// Varchar2 limited to 7. EF Core does not check the maximum length on save, so a
			// longer value reaches the database and the insert or update fails there rather than
			// being cut.
			builder.Property(q => q.CodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("SMVertrCodiceDestinario");
			builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZaehlerAbrechnUeMenge).HasColumnName("SMVertrZaehlerAbrechnUeMenge");
			builder.Property(q => q.CIGGueltigBis).HasColumnName("SMVertrCIGGueltigBis");
			builder.Property(q => q.VKTransportID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ArtIDLiefSpes4LiefMat).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KunExporteurID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LiefExporteurID).HasColumnType("Char").HasMaxLength(14);
			// Holds a contract ID in the same Char(14) form as PoolSMVertrID, but no HasOne is
			// declared for it below. It has no navigation and gets no foreign key from this
			// configuration.
			builder.Property(q => q.SMVertrID_verknuepft).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KunRechnTraegerID_Pauschale).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KZusAdrID_Pauschale).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KunRechnTraegerID_Zaehler).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KZusAdrID_Zaehler).HasColumnType("Char").HasMaxLength(14);
			// Each Kosten, Umsatz, DB and DBProz column here and each of their Period counterparts
			// below is mapped on its own. The mapping derives none of these values from the others
			// and stores them as the entity holds them.
			builder.Property(q => q.GeraetKosten).HasColumnName("SMVertrGeraetKosten");
			builder.Property(q => q.GeraetUmsatz).HasColumnName("SMVertrGeraetUmsatz");
			builder.Property(q => q.GeraetDB).HasColumnName("SMVertrGeraetDB");
			builder.Property(q => q.GeraetDBProz).HasColumnName("SMVertrGeraetDBProz");
			builder.Property(q => q.BetriebKosten).HasColumnName("SMVertrBetriebKosten");
			builder.Property(q => q.BetriebUmsatz).HasColumnName("SMVertrBetriebUmsatz");
			builder.Property(q => q.BetriebDB).HasColumnName("SMVertrBetriebDB");
			builder.Property(q => q.BetriebDBProz).HasColumnName("SMVertrBetriebDBProz");
			builder.Property(q => q.TotColorKosten).HasColumnName("SMVertrTotColorKosten");
			builder.Property(q => q.TotColorUmsatz).HasColumnName("SMVertrTotColorUmsatz");
			builder.Property(q => q.TotBlackKosten).HasColumnName("SMVertrTotBlackKosten");
			builder.Property(q => q.TotBlackUmsatz).HasColumnName("SMVertrTotBlackUmsatz");
			builder.Property(q => q.GeraetKostenPeriod).HasColumnName("SMVertrGeraetKostenPeriod");
			builder.Property(q => q.GeraetUmsatzPeriod).HasColumnName("SMVertrGeraetUmsatzPeriod");
			builder.Property(q => q.GeraetDBPeriod).HasColumnName("SMVertrGeraetDBPeriod");
			builder.Property(q => q.GeraetDBProzPeriod).HasColumnName("SMVertrGeraetDBProzPeriod");
			builder.Property(q => q.BetriebKostenPeriod).HasColumnName("SMVertrBetriebKostenPeriod");
			builder.Property(q => q.BetriebUmsatzPeriod).HasColumnName("SMVertrBetriebUmsatzPeriod");
			builder.Property(q => q.BetriebDBPeriod).HasColumnName("SMVertrBetriebDBPeriod");
			builder.Property(q => q.BetriebDBProzPeriod).HasColumnName("SMVertrBetriebDBProzPeriod");
			builder.Property(q => q.TotColorKostenPeriod).HasColumnName("SMVertrTotColorKostenPeriod");
			builder.Property(q => q.TotColorUmsatzPeriod).HasColumnName("SMVertrTotColorUmsatzPeriod");
			builder.Property(q => q.TotBlackKostenPeriod).HasColumnName("SMVertrTotBlackKostenPeriod");
			builder.Property(q => q.TotBlackUmsatzPeriod).HasColumnName("SMVertrTotBlackUmsatzPeriod");
			// Of the ID columns in this stretch, SMVertrKontaktIDWartung is linked to KontakteDb
			// below. UmsatzKostModify and UmsatzKostPeriodModify, two lines on, are plain columns
			// beside the amounts above.
			builder.Property(q => q.SMVertrKontaktIDWartung).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VerwendungTckVon).HasColumnName("SMVertrVerwendungTckVon");
			builder.Property(q => q.VerwendungTckBis).HasColumnName("SMVertrVerwendungTckBis");
			builder.Property(q => q.UmsatzKostModify).HasColumnName("SMVertrUmsatzKostModify");
			builder.Property(q => q.UmsatzKostPeriodModify).HasColumnName("SMVertrUmsatzKostPeriodModify");
			builder.Property(q => q.GueltigLaufzeit).HasColumnName("SMVertrGueltigLaufzeit");
			// Varchar2 of 4000, the same cap as Bemerkung and the StrOption columns. A longer text
			// is rejected by the database on save.
			builder.Property(q => q.WartTechBeschr).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrWartTechBeschr");
			builder.Property(q => q.EPZeitVonStundenPaket).HasColumnName("SMVertrEPZeitVonStundenPaket");
			builder.Property(q => q.Ma).HasColumnName("SMVertrMa");
			builder.Property(q => q.ArtIDSMVertrFaktText).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ZeileDrucken).HasColumnName("SMVertrZeileDrucken");
			builder.Property(q => q.AbrechnGruppieren).HasColumnName("SMVertrAbrechnGruppieren");
			builder.Property(q => q.ArtIDPeriodeFaktText).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ArtIDAbrechnKompVertr).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.SMVertrSachbearbMitarbID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.RifAmministrazione).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("SMVertrRifAmministrazione");
			builder.Property(q => q.ProtokollierungDatum).HasColumnName("SMVertrProtokollierungDatum");
			builder.Property(q => q.ProtokollierungNummer).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("SMVertrProtokollierungNummer");
			builder.Property(q => q.KunAuftragDatum).HasColumnName("SMVertrKunAuftragDatum");
			builder.Property(q => q.KunAuftragNummer).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("SMVertrKunAuftragNummer");
			builder.Property(q => q.SucheCodiceDestinario).HasColumnName("SMVertrSucheCodiceDestinario");
			builder.Property(q => q.KaZinsBerechnungAuf).HasColumnName("SMVertrKaZinsBerechnungAuf");
			// SMZustandID gets a relationship to SMZustaendeDb below. DokZustandID, a few lines on
			// and mapped in the same Char(14) form, does not.
			builder.Property(q => q.SMZustandID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.MaschAnzahl).HasColumnName("SMVertrMaschAnzahl");
			builder.Property(q => q.MaschGeliefert).HasColumnName("SMVertrMaschGeliefert");
			builder.Property(q => q.SMVertrIDKonfiguration).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KunRechnTraegerID_FremdFinanz).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.ArtIDSMVertrFaktText2).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.WertInHW).HasColumnName("SMVertrWertInHW");
			builder.Property(q => q.WertAbgebuchtInHW).HasColumnName("SMVertrWertAbgebuchtInHW");
			builder.Property(q => q.ProzZusRabattZeiten).HasColumnName("SMVertrProzZusRabattZeiten");
			builder.Property(q => q.ProzZusRabattEP).HasColumnName("SMVertrProzZusRabattEP");
			builder.Property(q => q.KunIdxImportVertrag).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.LiefIdxImportVertrag).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.AbzugErsatzteile).HasColumnName("SMVertrAbzugErsatzteile");
			builder.Property(q => q.ProzZusRabErsatzteile).HasColumnName("SMVertrProzZusRabErsatzteile");
			builder.Property(q => q.KunRechnTraegerID_Leasing).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.JahrKalID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VKLfsID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.VKRecID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KlassManuellRegelnSM).HasColumnName("SMVertrKlassManuellRegelnSM");
			builder.Property(q => q.KlassManuellSLA).HasColumnName("SMVertrKlassManuellSLA");
			builder.Property(q => q.KaFaktorAbrechnPeriode).HasColumnName("SMVertrKaFaktorAbrechnPeriode");
			builder.Property(q => q.KaFaktorStundung).HasColumnName("SMVertrKaFaktorStundung");
			// Option, NumOption, StrOption and DatumOption form four sets of ten columns each.
			// Only StrOption gets an explicit store type, Varchar2 of 4000; the other three sets
			// take the default mapping of their CLR types.
			builder.Property(q => q.Option1).HasColumnName("SMVertrOption1");
			builder.Property(q => q.Option2).HasColumnName("SMVertrOption2");
			builder.Property(q => q.Option3).HasColumnName("SMVertrOption3");
			builder.Property(q => q.Option4).HasColumnName("SMVertrOption4");
			builder.Property(q => q.Option5).HasColumnName("SMVertrOption5");
			builder.Property(q => q.Option6).HasColumnName("SMVertrOption6");
			builder.Property(q => q.Option7).HasColumnName("SMVertrOption7");
			builder.Property(q => q.Option8).HasColumnName("SMVertrOption8");
			builder.Property(q => q.Option9).HasColumnName("SMVertrOption9");
			builder.Property(q => q.Option10).HasColumnName("SMVertrOption10");
			builder.Property(q => q.NumOption1).HasColumnName("SMVertrNumOption1");
			builder.Property(q => q.NumOption2).HasColumnName("SMVertrNumOption2");
			builder.Property(q => q.NumOption3).HasColumnName("SMVertrNumOption3");
			builder.Property(q => q.NumOption4).HasColumnName("SMVertrNumOption4");
			builder.Property(q => q.NumOption5).HasColumnName("SMVertrNumOption5");
			builder.Property(q => q.NumOption6).HasColumnName("SMVertrNumOption6");
			builder.Property(q => q.NumOption7).HasColumnName("SMVertrNumOption7");
			builder.Property(q => q.NumOption8).HasColumnName("SMVertrNumOption8");
			builder.Property(q => q.NumOption9).HasColumnName("SMVertrNumOption9");
			builder.Property(q => q.NumOption10).HasColumnName("SMVertrNumOption10");
			builder.Property(q => q.StrOption1).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption1");
			builder.Property(q => q.StrOption2).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption2");
			builder.Property(q => q.StrOption3).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption3");
			builder.Property(q => q.StrOption4).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption4");
			builder.Property(q => q.StrOption5).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption5");
			builder.Property(q => q.StrOption6).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption6");
			builder.Property(q => q.StrOption7).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption7");
			builder.Property(q => q.StrOption8).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption8");
			builder.Property(q => q.StrOption9).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption9");
			builder.Property(q => q.StrOption10).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("SMVertrStrOption10");
			// These ten column names are spelled with the prefix SMvertr, a lower-case v unlike
			// the SMVertr prefix used elsewhere. The mapping sends the name exactly as written
			// here.
			builder.Property(q => q.DatumOption1).HasColumnName("SMvertrDatumOption1");
			builder.Property(q => q.DatumOption2).HasColumnName("SMvertrDatumOption2");
			builder.Property(q => q.DatumOption3).HasColumnName("SMvertrDatumOption3");
			builder.Property(q => q.DatumOption4).HasColumnName("SMvertrDatumOption4");
			builder.Property(q => q.DatumOption5).HasColumnName("SMvertrDatumOption5");
			builder.Property(q => q.DatumOption6).HasColumnName("SMvertrDatumOption6");
			builder.Property(q => q.DatumOption7).HasColumnName("SMvertrDatumOption7");
			builder.Property(q => q.DatumOption8).HasColumnName("SMvertrDatumOption8");
			builder.Property(q => q.DatumOption9).HasColumnName("SMvertrDatumOption9");
			builder.Property(q => q.DatumOption10).HasColumnName("SMvertrDatumOption10");
			builder.Property(q => q.KaAbloeseBetrag).HasColumnName("SMVertrKaAbloeseBetrag");
			builder.Property(q => q.KaKeineAbloese).HasColumnName("SMVertrKaKeineAbloese");
			builder.Property(q => q.KaArtMiete).HasColumnName("SMVertrKaArtMiete");
			// FaktSortierung is Varchar2 limited to 30. VKRecGruppeID and EKPreisSchlID that
			// follow are Char(14) ID columns with no relationship declared in this method.
			builder.Property(q => q.FaktSortierung).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("SMVertrFaktSortierung");
			builder.Property(q => q.VKRecGruppeID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.EKPreisSchlID).HasColumnType("Char").HasMaxLength(14);
			builder.Property(q => q.KaArtAuschlagProz).HasColumnName("SMVertrKaArtAuschlagProz");
			builder.Property(q => q.KaZaehlPreisProz).HasColumnName("SMVertrKaZaehlPreisProz");

			//Vertrag Register
			builder.HasOne<RegisterDb>(q => q.Register_SMVertrRegID).WithMany().HasForeignKey(q => q.SMVertrRegID);

			//Vertrag Kunden TRAEGER
			builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(q => q.KunRechnTraegerID);

			//Vertrag Einsatzpauschale
			builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_EPKlaID).WithMany().HasForeignKey(q => q.EPKlaID);

			//Vertrag Material-SM-Faktur Artikel
			builder.HasOne<SMFakturierArtenDb>(q => q.SMFakturierArten_MaterialSMFakArtID).WithMany().HasForeignKey(q => q.MaterialSMFakArtID);

			//Vertrag Mitarbeiter Verantwortlicher
			builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_SMVertrVerantwMitArbID).WithMany().HasForeignKey(q => q.SMVertrVerantwMitArbID);
			// Each HasOne(...).WithMany() here and in the block above gives the contract a
			// reference navigation to one related row, with no collection on the other side. The
			// named ID property is used as the foreign key, so EF Core adds no shadow key column.
			// No IsRequired or OnDelete is called, so whether each relationship is required, and
			// with it the default delete behaviour, follows from whether the foreign key property
			// is nullable. If the schema comes from EF Core migrations, each call also yields a
			// foreign key constraint.
			builder.HasOne<PrioritaetenDb>(q => q.Prioritaeten).WithMany().HasForeignKey(q => q.PriorID);
			// This is one of three self-references, alongside AlterSMVertrID and
			// SMVertrIDKonfiguration, so one contract row can point at up to three other contract
			// rows. Loading SMVertraege_PoolSMVertrID with Include joins SMVERTRAEGE to itself on
			// PoolSMVertrID equal to SMVertrID.
			builder.HasOne<SMVertraegeDb>(q => q.SMVertraege_PoolSMVertrID).WithMany().HasForeignKey(q => q.PoolSMVertrID);
			builder.HasOne<WaehrungenDb>(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID);
			builder.HasOne<KuendigungsGruendeDb>(q => q.KuendigungsGruende).WithMany().HasForeignKey(q => q.KuenGrID);
			builder.HasOne<SeriennummernDb>(q => q.Seriennummern).WithMany().HasForeignKey(q => q.Snid);
			// KunID is one of seven foreign keys to KundenDb: KunRechnTraegerID above, this one,
			// and the _Pauschale, _Zaehler, _FremdFinanz, KunIdxImportVertrag and _Leasing keys
			// below. Each call names its own navigation and foreign key, so EF Core never has to
			// pair several navigations of the same target type by convention.
			builder.HasOne<KundenDb>(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
			// ArtikelDb is the target of fifteen relationships in this method, each with its own
			// navigation and foreign key. WithMany() without a collection lets one article be
			// referenced by any number of contracts in each of these roles.
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrKaArtID).WithMany().HasForeignKey(q => q.SMVertrKaArtID);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrKaMietArtID).WithMany().HasForeignKey(q => q.SMVertrKaMietArtID);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrKaPauschArtID).WithMany().HasForeignKey(q => q.SMVertrKaPauschArtID);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrKaSpesProRateArtID).WithMany().HasForeignKey(q => q.SMVertrKaSpesProRateArtID);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrKaTextArtikelID).WithMany().HasForeignKey(q => q.SMVertrKaTextArtikelID);
			builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen_KZusAdrID).WithMany().HasForeignKey(q => q.KZusAdrID);
			// This and the next two Klassifizierungen keys, together with EPKlaID above, make four
			// separate links to KlassifizierungenDb. Each one is loaded through its own
			// navigation.
			builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_EPKlaIDFeiertage).WithMany().HasForeignKey(q => q.EPKlaIDFeiertage);
			builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_EPKlaIDSamstag).WithMany().HasForeignKey(q => q.EPKlaIDSamstag);
			builder.HasOne<KlassifizierungenDb>(q => q.Klassifizierungen_EPKlaIDSonderzeit).WithMany().HasForeignKey(q => q.EPKlaIDSonderzeit);
			// This is the second self-reference. A contract row can name another SMVERTRAEGE row
			// through AlterSMVertrID independently of its pool reference.
			builder.HasOne<SMVertraegeDb>(q => q.SMVertraege_AlterSMVertrID).WithMany().HasForeignKey(q => q.AlterSMVertrID);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrArtIDBlack).WithMany().HasForeignKey(q => q.SMVertrArtIDBlack);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrArtIDYellow).WithMany().HasForeignKey(q => q.SMVertrArtIDYellow);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrArtIDCyan).WithMany().HasForeignKey(q => q.SMVertrArtIDCyan);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrArtIDMagenta).WithMany().HasForeignKey(q => q.SMVertrArtIDMagenta);
			builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDAbrechnKompKun).WithMany().HasForeignKey(q => q.ArtIDAbrechnKompKun);
			builder.HasOne<ArtikelDb>(q => q.Artikel_SMVertrWartArtID).WithMany().HasForeignKey(q => q.SMVertrWartArtID);
			// This is one of three links to MitarbeiterDb, with SMVertrVerantwMitArbID above and
			// SMVertrSachbearbMitarbID below. Each uses its own navigation, so the three can point
			// at different or the same employee rows.
			builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_SMVertrMitarbID4Tck).WithMany().HasForeignKey(q => q.SMVertrMitarbID4Tck);
			builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDLiefSpes4LiefMat).WithMany().HasForeignKey(q => q.ArtIDLiefSpes4LiefMat);
			builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID_Pauschale).WithMany().HasForeignKey(q => q.KunRechnTraegerID_Pauschale);
			// The _Pauschale and _Zaehler key pairs each link both a KundenDb row and a
			// KundenZusatzAdressenDb row. The two rows in a pair are separate relationships, and
			// this mapping does not force the address to belong to the paired customer.
			builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen_KZusAdrID_Pauschale).WithMany().HasForeignKey(q => q.KZusAdrID_Pauschale);
			builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID_Zaehler).WithMany().HasForeignKey(q => q.KunRechnTraegerID_Zaehler);
			builder.HasOne<KundenZusatzAdressenDb>(q => q.KundenZusatzAdressen_KZusAdrID_Zaehler).WithMany().HasForeignKey(q => q.KZusAdrID_Zaehler);
			builder.HasOne<KontakteDb>(q => q.Kontakte_SMVertrKontaktIDWartung).WithMany().HasForeignKey(q => q.SMVertrKontaktIDWartung);
			builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDSMVertrFaktText).WithMany().HasForeignKey(q => q.ArtIDSMVertrFaktText);
			builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDPeriodeFaktText).WithMany().HasForeignKey(q => q.ArtIDPeriodeFaktText);
			builder.HasOne<MitarbeiterDb>(q => q.Mitarbeiter_SMVertrSachbearbMitarbID).WithMany().HasForeignKey(q => q.SMVertrSachbearbMitarbID);
			builder.HasOne<SMZustaendeDb>(q => q.SMZustaende).WithMany().HasForeignKey(q => q.SMZustandID);
			// This is the third self-reference. Its foreign key SMVertrIDKonfiguration, like the
			// other two, uses the Char(14) form of the SMVertrID key it points to.
			builder.HasOne<SMVertraegeDb>(q => q.SMVertraege_SMVertrIDKonfiguration).WithMany().HasForeignKey(q => q.SMVertrIDKonfiguration);
			builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID_FremdFinanz).WithMany().HasForeignKey(q => q.KunRechnTraegerID_FremdFinanz);
			builder.HasOne<ArtikelDb>(q => q.Artikel_ArtIDSMVertrFaktText2).WithMany().HasForeignKey(q => q.ArtIDSMVertrFaktText2);
			builder.HasOne<KundenDb>(q => q.Kunden_KunIdxImportVertrag).WithMany().HasForeignKey(q => q.KunIdxImportVertrag);
			// This is the last relationship of the mapping. KunRechnTraegerID_Leasing joins the
			// other KundenDb keys as a separate navigation, so loading one customer role never
			// loads another.
			builder.HasOne<KundenDb>(q => q.Kunden_KunRechnTraegerID_Leasing).WithMany().HasForeignKey(q => q.KunRechnTraegerID_Leasing);
		}
	}
}
