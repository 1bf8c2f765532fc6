/*
 * Maps the DokumenteDb entity onto the DOKUMENTE table for Entity Framework Core. Once a context
 * applies this configuration, EF Core calls Configure while it builds the model. The method sets
 * the table, the key, the column name and store type of each listed property, and three reference
 * navigations. Nothing here runs per query: the result is metadata that later queries, inserts and
 * updates of DokumenteDb read. The property calls do not depend on each other, so their order does
 * not change the table. The three relationships at the end use DepotID, GegenDepotID and
 * LagerSchabID, which are given CHAR(14) types earlier in the same method.
 */
using System;
using JalraRo.Core.BL;
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse.Configuration
{

	/// <summary>
	/// The mapping takes effect only when a context applies it, through ApplyConfiguration or an
	/// assembly scan. If it is not applied, EF falls back to pure convention, and none of the
	/// Dok-prefixed column names, CHAR or VARCHAR2 types, key generator or concurrency token below
	/// are used.
	/// </summary>
	public class DokumenteDbConfiguration : IEntityTypeConfiguration<DokumenteDb>
	{
        
        /// <summary>
        /// EF Core normally caches the built model per context type, so this runs once rather than
        /// for each context instance. Edits here only show after the model is rebuilt. Calling
        /// Property for a member that is already configured returns the same property builder and
        /// amends its mapping. A repeated line for one member therefore overrides or adds facets;
        /// it does not create a second column.
        /// </summary>
        public void Configure(EntityTypeBuilder<DokumenteDb> builder) 
        {
            // Fixes the table name no matter what the DbSet property or entity type is called. The
            // name is passed exactly as written, so its upper case matters wherever the provider
            // quotes identifiers.
            builder.ToTable("DOKUMENTE");
            // The anonymous type has one member, so this is a single-column key on ID, the same as
            // HasKey(x => x.ID). Adding a second member would make it a composite key. Every Find
            // call, key comparison and foreign key that points at this table would then need both
            // values.
            builder.HasKey(x => new { x.ID});			
			
			// ID is stored in column DokID as CHAR(14). EF uses the value generator when an entity
			// is added while ID still holds its CLR default, for example null for a string. An ID
			// assigned before Add is kept unchanged. CHAR is fixed-length, so a 10-character key
			// comes back from the database with 4 trailing spaces. An in-memory comparison against
			// the unpadded 10-character string then does not match.
			builder.Property(x => x.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokID").HasValueGenerator<RadixNewIdValueGenerator>();
            // Properties that get a type but no HasColumnName keep the column name EF derives by
            // convention, normally the property name. FirmaID therefore maps to a column named
            // FirmaID. FirmaID is CHAR(3), unlike the 14-character reference columns around it, so
            // values copied between them must respect the shorter length.
            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Where only a column name is set, EF chooses the store type from the property's CLR
            // type through the provider's default mapping. Datum's column type follows the
            // DokumenteDb property, so changing that property's type changes the column type the
            // model expects.
            builder.Property(x => x.Datum).HasColumnName("DokDatum");
            // Nummer is the only CHAR column of length 25. Like the 14-character IDs it is
            // fixed-length, so a 20-character number reads back padded with 5 spaces.
            builder.Property(x => x.Nummer).HasColumnType("Char").HasMaxLength(25).HasColumnName("DokNummer");
            builder.Property(x => x.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProjektLZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.WaehrID).HasColumnType("Char").HasMaxLength(14);
            // KursDivi and KursMulti are mapped as a pair with provider-default store types. A
            // second pair, KursDiviLiefBed3 and KursMultiLiefBed3, appears further down beside
            // WaehrIDLiefBed3.
            builder.Property(x => x.KursDivi).HasColumnName("DokKursDivi");
            builder.Property(x => x.KursMulti).HasColumnName("DokKursMulti");
            builder.Property(x => x.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.PreisEingabeInkl).HasColumnName("DokPreisEingabeInkl");
            builder.Property(x => x.ZArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZArtAbDatum).HasColumnName("DokZArtAbDatum");
            builder.Property(x => x.MwStAufschub).HasColumnName("DokMwStAufschub");
            // DokZustandID and DokGruppeID already start with Dok and get no HasColumnName, so
            // their columns keep the property names. The same holds for DokEKVKRegID, the ten
            // DokKunHRCHKUNID properties, DokKunIDSammelLief and DokVkLfsIDSammelLief below.
            builder.Property(x => x.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Varchar2 is an Oracle store type, so this mapping expects an Oracle schema. Unlike
            // CHAR, VARCHAR2 stores only the characters given. A Stellplatz value of 8 characters
            // reads back as those 8, up to the limit of 20.
            builder.Property(x => x.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokStellplatz");
            builder.Property(x => x.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokGegenStellplatz");
            builder.Property(x => x.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MwStBerechnung).HasColumnName("DokMwStBerechnung");
            builder.Property(x => x.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.StempelSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BankSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VerpackSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LieferSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RechnungsRabattTyp).HasColumnName("DokRechnungsRabattTyp");
            // The five numbered RechnungsRabatt properties are separate scalar columns, not a
            // collection. A sixth would need its own property, a matching column and its own line
            // here. Without that line, convention would map it to a column named after the
            // property, without the Dok prefix.
            builder.Property(x => x.RechnungsRabatt1).HasColumnName("DokRechnungsRabatt1");
            builder.Property(x => x.RechnungsRabatt2).HasColumnName("DokRechnungsRabatt2");
            builder.Property(x => x.RechnungsRabatt3).HasColumnName("DokRechnungsRabatt3");
            builder.Property(x => x.RechnungsRabatt4).HasColumnName("DokRechnungsRabatt4");
            builder.Property(x => x.RechnungsRabatt5).HasColumnName("DokRechnungsRabatt5");
            // Amounts come in OW and HW variants, and each variant maps to its own column. Nothing
            // in this mapping ties the two together, so keeping a pair consistent is left to the
            // code that sets them.
            builder.Property(x => x.RechnungsRabattAbsOW).HasColumnName("DokRechnungsRabattAbsOW");
            builder.Property(x => x.RechnungsRabattAbsHW).HasColumnName("DokRechnungsRabattAbsHW");
            builder.Property(x => x.RechnungsRabattInklOW).HasColumnName("DokRechnungsRabattInklOW");
            builder.Property(x => x.RechnungsRabattInklHW).HasColumnName("DokRechnungsRabattInklHW");
            builder.Property(x => x.RechnungsRabattProzent).HasColumnName("DokRechnungsRabattProzent");
            builder.Property(x => x.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungsbetragOW).HasColumnName("DokZahlungsbetragOW");
            builder.Property(x => x.ZahlungsbetragHW).HasColumnName("DokZahlungsbetragHW");
            builder.Property(x => x.WarenbetragOW).HasColumnName("DokWarenbetragOW");
            builder.Property(x => x.WarenbetragInklOW).HasColumnName("DokWarenbetragInklOW");
            builder.Property(x => x.MwStGrundlageOW).HasColumnName("DokMwStGrundlageOW");
            builder.Property(x => x.MwStBetragOW).HasColumnName("DokMwStBetragOW");
            builder.Property(x => x.ZeilenRabattBetragOW).HasColumnName("DokZeilenRabattBetragOW");
            builder.Property(x => x.RechnRabattBetragOW).HasColumnName("DokRechnRabattBetragOW");
            builder.Property(x => x.WarenrabatteBetragOW).HasColumnName("DokWarenrabatteBetragOW");
            builder.Property(x => x.LizenzrechteBetragOW).HasColumnName("DokLizenzrechteBetragOW");
            builder.Property(x => x.WarenbetragHW).HasColumnName("DokWarenbetragHW");
            builder.Property(x => x.WarenbetragInklHW).HasColumnName("DokWarenbetragInklHW");
            builder.Property(x => x.MwStGrundlageHW).HasColumnName("DokMwStGrundlageHW");
            builder.Property(x => x.MwStBetragHW).HasColumnName("DokMwStBetragHW");
            builder.Property(x => x.ZeilenRabattBetragHW).HasColumnName("DokZeilenRabattBetragHW");
            builder.Property(x => x.RechnRabattBetragHW).HasColumnName("DokRechnRabattBetragHW");
            builder.Property(x => x.WarenrabatteBetragHW).HasColumnName("DokWarenrabatteBetragHW");
            builder.Property(x => x.LizenzrechteBetragHW).HasColumnName("DokLizenzrechteBetragHW");
            builder.Property(x => x.ProvGrundlageAbzugOW).HasColumnName("DokProvGrundlageAbzugOW");
            builder.Property(x => x.ProvBetragAbsOW).HasColumnName("DokProvBetragAbsOW");
            builder.Property(x => x.ProvGrundlageAbzugHW).HasColumnName("DokProvGrundlageAbzugHW");
            builder.Property(x => x.ProvBetragAbsHW).HasColumnName("DokProvBetragAbsHW");
            builder.Property(x => x.ProvisionsListe).HasColumnName("DokProvisionsListe");
            builder.Property(x => x.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.FraID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.FraID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefBedWertOW).HasColumnName("DokLiefBedWertOW");
            builder.Property(x => x.LiefBedAnzahlKM).HasColumnName("DokLiefBedAnzahlKM");
            builder.Property(x => x.LiefBedAnzahlFahrtZeit).HasColumnName("DokLiefBedAnzahlFahrtZeit");
            // 4000 is the usual upper limit of VARCHAR2 under standard string size. VerpackArt,
            // Bemerkung, FraTrackingNummer, AppInfoText and BemerkungFreigabeLiefRec are the five
            // properties mapped at that length.
            builder.Property(x => x.VerpackArt).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokVerpackArt");
            builder.Property(x => x.VerpackSpesenOW).HasColumnName("DokVerpackSpesenOW");
            builder.Property(x => x.LieferSpesenOW).HasColumnName("DokLieferSpesenOW");
            builder.Property(x => x.BankSpesenOW).HasColumnName("DokBankSpesenOW");
            builder.Property(x => x.StempelSpesenOW).HasColumnName("DokStempelSpesenOW");
            builder.Property(x => x.VerpackSpesenHW).HasColumnName("DokVerpackSpesenHW");
            builder.Property(x => x.LieferSpesenHW).HasColumnName("DokLieferSpesenHW");
            builder.Property(x => x.BankSpesenHW).HasColumnName("DokBankSpesenHW");
            builder.Property(x => x.StempelSpesenHW).HasColumnName("DokStempelSpesenHW");
            builder.Property(x => x.AnzahlKolli).HasColumnName("DokAnzahlKolli");
            builder.Property(x => x.Gewicht).HasColumnName("DokGewicht");
            builder.Property(x => x.Volumen).HasColumnName("DokVolumen");
            builder.Property(x => x.PflanzenPassNummer).HasColumnName("DokPflanzenPassNummer");
            // Gedruckt, GedrucktAutomatisch, GedrucktDatumZeit and GedrucktUser are four
            // independent columns. GedrucktUser is CHAR(14) like CreateUser and UpdateUser, so a
            // user value that fits one of these columns fits all three.
            builder.Property(x => x.Gedruckt).HasColumnName("DokGedruckt");
            builder.Property(x => x.GedrucktAutomatisch).HasColumnName("DokGedrucktAutomatisch");
            builder.Property(x => x.GedrucktDatumZeit).HasColumnName("DokGedrucktDatumZeit");
            builder.Property(x => x.GedrucktUser).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokGedrucktUser");
            builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokBemerkung");
            // UpdateCnt is sent in the WHERE clause of every UPDATE and DELETE with the value EF
            // originally read. Suppose two contexts both load a row with UpdateCnt 5. If the first
            // save raises it to 6, the second save matches no row and SaveChanges throws
            // DbUpdateConcurrencyException. This mapping only compares the value and configures no
            // generation for it. If nothing changes UpdateCnt, the check never fires.
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken(true);
            // CreateUser and UpdateUser keep their property names as column names and are typed
            // CHAR(14). No default value or generation is configured for them here, so they hold
            // whatever the entity carries at save time.
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.FraID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.GewichtEinheit).HasColumnName("DokGewichtEinheit");
            builder.Property(x => x.VolumenEinheit).HasColumnName("DokVolumenEinheit");
            builder.Property(x => x.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.OffPostAufloesen).HasColumnName("DokOffPostAufloesen");
            builder.Property(x => x.Lager).HasColumnName("DokLager");
            builder.Property(x => x.Angebot).HasColumnName("DokAngebot");
            builder.Property(x => x.Auftrag).HasColumnName("DokAuftrag");
            builder.Property(x => x.Ladeliste).HasColumnName("DokLadeliste");
            builder.Property(x => x.VKLieferschein).HasColumnName("DokVKLieferschein");
            builder.Property(x => x.VKKassenbeleg).HasColumnName("DokVKKassenbeleg");
            builder.Property(x => x.VKRechnung).HasColumnName("DokVKRechnung");
            builder.Property(x => x.Anfrage).HasColumnName("DokAnfrage");
            builder.Property(x => x.Bestellung).HasColumnName("DokBestellung");
            builder.Property(x => x.EKLieferschein).HasColumnName("DokEKLieferschein");
            builder.Property(x => x.EKRechnung).HasColumnName("DokEKRechnung");
            builder.Property(x => x.Produktion).HasColumnName("DokProduktion");
            builder.Property(x => x.Arbeitsauftrag).HasColumnName("DokArbeitsauftrag");
            builder.Property(x => x.Buchung).HasColumnName("DokBuchung");
            // Kjahr is CHAR(8). An 8-character value fills it exactly, and shorter ones are padded
            // to 8.
            builder.Property(x => x.Kjahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("DokKjahr");
            builder.Property(x => x.ArtikelEtiketten1).HasColumnName("DokArtikelEtiketten1");
            builder.Property(x => x.ArtikelEtiketten2).HasColumnName("DokArtikelEtiketten2");
            builder.Property(x => x.ArtikelEtiketten3).HasColumnName("DokArtikelEtiketten3");
            builder.Property(x => x.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AnlagenBuchhaltung).HasColumnName("DokAnlagenBuchhaltung");
            builder.Property(x => x.PrjID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MitArbID).HasColumnType("Char").HasMaxLength(14);
            // KorrSprID is CHAR(3) and, unlike most ID properties, is renamed, here to
            // DokKorrSprID. GedrucktUser, EKVKSchabID, LegDocBenId and WrkFlowID are other ID-like
            // CHAR columns that also get the Dok prefix.
            builder.Property(x => x.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("DokKorrSprID");
            builder.Property(x => x.EKVKNummer).HasColumnName("DokEKVKNummer");
            // EKVKNummerZusatz is a fixed single-character column, while EKVKNummer above takes
            // its store type from the property.
            builder.Property(x => x.EKVKNummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("DokEKVKNummerZusatz");
            builder.Property(x => x.EKVKDokumentArt).HasColumnName("DokEKVKDokumentArt");
            builder.Property(x => x.DokEKVKRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EKVKSchabID).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokEKVKSchabID");
            builder.Property(x => x.Ticket).HasColumnName("DokTicket");
            builder.Property(x => x.Aktivitaet).HasColumnName("DokAktivitaet");
            builder.Property(x => x.Mod770).HasColumnName("DokMod770");
            builder.Property(x => x.AnzahlKolliManuell).HasColumnName("DokAnzahlKolliManuell");
            builder.Property(x => x.GewichtManuell).HasColumnName("DokGewichtManuell");
            builder.Property(x => x.VolumenManuell).HasColumnName("DokVolumenManuell");
            builder.Property(x => x.VolumenStueck).HasColumnName("DokVolumenStueck");
            builder.Property(x => x.VolumenLaenge).HasColumnName("DokVolumenLaenge");
            builder.Property(x => x.VolumenBreite).HasColumnName("DokVolumenBreite");
            builder.Property(x => x.VolumenHoehe).HasColumnName("DokVolumenHoehe");
            builder.Property(x => x.KolliNummer).HasColumnName("DokKolliNummer");
            builder.Property(x => x.TckID).HasColumnType("Char").HasMaxLength(14);
            // The LiefBed group repeats with the suffixes 2 and 3, while the first set has no
            // suffix. The columns therefore run DokLiefBedWertOW, DokLiefBedWertOW2 and
            // DokLiefBedWertOW3.
            builder.Property(x => x.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefBedWertOW2).HasColumnName("DokLiefBedWertOW2");
            builder.Property(x => x.LiefBedAnzahlKM2).HasColumnName("DokLiefBedAnzahlKM2");
            builder.Property(x => x.LiefBedAnzahlFahrtZeit2).HasColumnName("DokLiefBedAnzahlFahrtZeit2");
            builder.Property(x => x.LieferSpesenOW1).HasColumnName("DokLieferSpesenOW1");
            builder.Property(x => x.LieferSpesenOW2).HasColumnName("DokLieferSpesenOW2");
            builder.Property(x => x.LeergueterBuchung).HasColumnName("DokLeergueterBuchung");
            builder.Property(x => x.KautionMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LeergutKautionOW).HasColumnName("DokLeergutKautionOW");
            builder.Property(x => x.LeergutRueckgabeOW).HasColumnName("DokLeergutRueckgabeOW");
            builder.Property(x => x.LeergutKautionHW).HasColumnName("DokLeergutKautionHW");
            builder.Property(x => x.LeergutRueckgabeHW).HasColumnName("DokLeergutRueckgabeHW");
            builder.Property(x => x.LeergutFuer).HasColumnName("DokLeergutFuer");
            builder.Property(x => x.KondominiumVorsteuer).HasColumnName("DokKondominiumVorsteuer");
            builder.Property(x => x.VorsteuerGrundlageOW).HasColumnName("DokVorsteuerGrundlageOW");
            builder.Property(x => x.VorsteuerGrundlageHW).HasColumnName("DokVorsteuerGrundlageHW");
            builder.Property(x => x.VorsteuerBetragOW).HasColumnName("DokVorsteuerBetragOW");
            builder.Property(x => x.VorsteuerBetragHW).HasColumnName("DokVorsteuerBetragHW");
            builder.Property(x => x.VorsteuerProzent).HasColumnName("DokVorsteuerProzent");
            builder.Property(x => x.TypEURechnung).HasColumnName("DokTypEURechnung");
            builder.Property(x => x.VersArtText).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("DokVersArtText");
            builder.Property(x => x.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RTStGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Zuschlag1BetragOW).HasColumnName("DokZuschlag1BetragOW");
            builder.Property(x => x.Zuschlag2BetragOW).HasColumnName("DokZuschlag2BetragOW");
            builder.Property(x => x.Zuschlag1BetragHW).HasColumnName("DokZuschlag1BetragHW");
            builder.Property(x => x.Zuschlag2BetragHW).HasColumnName("DokZuschlag2BetragHW");
            builder.Property(x => x.PlanMengen).HasColumnName("DokPlanMengen");
            builder.Property(x => x.LiefTermTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ExportiertDatum).HasColumnName("DokExportiertDatum");
            builder.Property(x => x.LiefBedID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefBedWertOW3).HasColumnName("DokLiefBedWertOW3");
            builder.Property(x => x.LiefBedAnzahlKM3).HasColumnName("DokLiefBedAnzahlKM3");
            builder.Property(x => x.LiefBedAnzahlFahrtZeit3).HasColumnName("DokLiefBedAnzahlFahrtZeit3");
            builder.Property(x => x.LieferSpesenOW3).HasColumnName("DokLieferSpesenOW3");
            builder.Property(x => x.LieferSpesenHW3).HasColumnName("DokLieferSpesenHW3");
            builder.Property(x => x.GruppenVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProvisionBetragKGOW).HasColumnName("DokProvisionBetragKGOW");
            builder.Property(x => x.ProvisionBetragPauschalOW).HasColumnName("DokProvisionBetragPauschalOW");
            builder.Property(x => x.ProvisionProzent).HasColumnName("DokProvisionProzent");
            builder.Property(x => x.ProvisionProzentGruppenVert).HasColumnName("DokProvisionProzentGruppenVert");
            builder.Property(x => x.FraTrackingNummer).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokFraTrackingNummer");
            // Only the third LiefBed set has its own currency reference, its own KursDivi and
            // KursMulti pair, and FW3 amounts. Sets 1 and 2 have no such columns in this mapping.
            builder.Property(x => x.WaehrIDLiefBed3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KursDiviLiefBed3).HasColumnName("DokKursDiviLiefBed3");
            builder.Property(x => x.KursMultiLiefBed3).HasColumnName("DokKursMultiLiefBed3");
            builder.Property(x => x.LieferSpesenFW3).HasColumnName("DokLieferSpesenFW3");
            builder.Property(x => x.LiefBedWertFW3).HasColumnName("DokLiefBedWertFW3");
            builder.Property(x => x.MwStAufschubTyp).HasColumnName("DokMwStAufschubTyp");
            builder.Property(x => x.PreisAktionAusschluss).HasColumnName("DokPreisAktionAusschluss");
            builder.Property(x => x.StornoEKKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.GutscheinBetragOW).HasColumnName("DokGutscheinBetragOW");
            builder.Property(x => x.GutscheinBetragHW).HasColumnName("DokGutscheinBetragHW");
            builder.Property(x => x.StornoEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EVDatum).HasColumnName("DokEVDatum");
            builder.Property(x => x.PSPDetID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.CIG).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokCIG");
            builder.Property(x => x.CUP).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokCUP");
            builder.Property(x => x.LieferavisDatumZeit).HasColumnName("DokLieferavisDatumZeit");
            builder.Property(x => x.LieferavisAmDatumZeit).HasColumnName("DokLieferavisAmDatumZeit");
            builder.Property(x => x.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DatumMitteilungVorfinanz).HasColumnName("DokDatumMitteilungVorfinanz");
            builder.Property(x => x.VertrKontaktID).HasColumnType("Char").HasMaxLength(14);
            // BarcodeArchivierung is limited to 30 characters and TokenArchivierung to 50.
            // BarcodeArchivMwStIntegr, TokenArchiviertMwStIntegr and TokenArchivierungER further
            // down use the same lengths, so values copied between the matching columns fit.
            builder.Property(x => x.BarcodeArchivierung).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("DokBarcodeArchivierung");
            builder.Property(x => x.TokenArchivierung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchivierung");
            builder.Property(x => x.ExportiertDatumZeit).HasColumnName("DokExportiertDatumZeit");
            builder.Property(x => x.ArchiviertDatumZeit).HasColumnName("DokArchiviertDatumZeit");
            builder.Property(x => x.ManuelleArchivierung).HasColumnName("DokManuelleArchivierung");
            builder.Property(x => x.VertrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BnkAltID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefBedWertInklOW).HasColumnName("DokLiefBedWertInklOW");
            builder.Property(x => x.LiefBedWertInklOW2).HasColumnName("DokLiefBedWertInklOW2");
            builder.Property(x => x.LiefBedWertInklOW3).HasColumnName("DokLiefBedWertInklOW3");
            builder.Property(x => x.VerpackSpesenInklOW).HasColumnName("DokVerpackSpesenInklOW");
            builder.Property(x => x.LieferSpesenInklOW).HasColumnName("DokLieferSpesenInklOW");
            builder.Property(x => x.LieferSpesenInklFW3).HasColumnName("DokLieferSpesenInklFW3");
            builder.Property(x => x.BankSpesenInklOW).HasColumnName("DokBankSpesenInklOW");
            builder.Property(x => x.LiefBedWertInklFW3).HasColumnName("DokLiefBedWertInklFW3");
            builder.Property(x => x.RechnRabattBetragInklOW).HasColumnName("DokRechnRabattBetragInklOW");
            builder.Property(x => x.RechnRabattBetragInklHW).HasColumnName("DokRechnRabattBetragInklHW");
            // The ten DokKunHRCHKUNID properties are flat numbered CHAR(14) columns. No
            // relationship is configured for them here, so this mapping treats them as plain
            // scalar values. Their count is paired with KunHRCHNUMEBENEN, which, unlike them, is
            // renamed with a Dok prefix.
            builder.Property(x => x.DokKunHRCHKUNID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID5).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID6).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID7).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID8).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID9).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunHRCHKUNID10).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KunHRCHNUMEBENEN).HasColumnName("DokKunHRCHNUMEBENEN");
            // TipoDocumento and CondizioniPagamento allow at most 4 characters, CodiceDestinario
            // 7, and DocumentKind and DocumentProperty 5 each. These lengths are the column
            // limits, so a longer value does not fit the column.
            builder.Property(x => x.TipoDocumento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("DokTipoDocumento");
            builder.Property(x => x.NumeroBollo).HasColumnType("Varchar2").HasMaxLength(14).HasColumnName("DokNumeroBollo");
            builder.Property(x => x.RUP).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokRUP");
            builder.Property(x => x.DEC).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokDEC");
            builder.Property(x => x.KodeAusschr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokKodeAusschr");
            builder.Property(x => x.FraTrackingAufruf).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("DokFraTrackingAufruf");
            builder.Property(x => x.CondizioniPagamento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("DokCondizioniPagamento");
            builder.Property(x => x.MwstSplitPayment).HasColumnName("DokMwstSplitPayment");
            builder.Property(x => x.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokKunIDSammelLief).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokVkLfsIDSammelLief).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.SucheCodiceDestinario).HasColumnName("DokSucheCodiceDestinario");
            builder.Property(x => x.CodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("DokCodiceDestinario");
            builder.Property(x => x.RifAmministrazione).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokRifAmministrazione");
            builder.Property(x => x.StempelspesenFatturaPAOW).HasColumnName("DokStempelspesenFatturaPAOW");
            builder.Property(x => x.StempelspesenFatturaPAHW).HasColumnName("DokStempelspesenFatturaPAHW");
            builder.Property(x => x.StempelspesenManuell).HasColumnName("DokStempelspesenManuell");
            builder.Property(x => x.LegDocIdPdV).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("DokLegDocIdPdV");
            builder.Property(x => x.LegDocBenId).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokLegDocBenId");
            builder.Property(x => x.LegDocArchDatum).HasColumnName("DokLegDocArchDatum");
            builder.Property(x => x.OvVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.OvBeschlussID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProtokollierungTyp).HasColumnName("DokProtokollierungTyp");
            builder.Property(x => x.ProtokollierungDatum).HasColumnName("DokProtokollierungDatum");
            builder.Property(x => x.ProtokollierungNummer).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("DokProtokollierungNummer");
            builder.Property(x => x.LeergutJeZeile).HasColumnName("DokLeergutJeZeile");
            builder.Property(x => x.MwStWiederVerkaeufer).HasColumnName("DokMwStWiederVerkaeufer");
            builder.Property(x => x.KunExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.PrjID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.GrafikId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MwStRundungOW).HasColumnName("DokMwStRundungOW");
            builder.Property(x => x.MwStRundungHW).HasColumnName("DokMwStRundungHW");
            builder.Property(x => x.DocumentKind).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("DokDocumentKind");
            builder.Property(x => x.DocumentProperty).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("DokDocumentProperty");
            builder.Property(x => x.ZahlDatum).HasColumnName("DokZahlDatum");
            builder.Property(x => x.TokenArchivierungER).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchivierungER");
            builder.Property(x => x.AppInfoText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokAppInfoText");
            builder.Property(x => x.LegDocIDDoc).HasColumnType("Varchar2").HasMaxLength(15).HasColumnName("DokLegDocIDDoc");
            builder.Property(x => x.LiefBedFraZone).HasColumnName("DokLiefBedFraZone");
            builder.Property(x => x.LiefBedFraZone2).HasColumnName("DokLiefBedFraZone2");
            builder.Property(x => x.LiefBedFraZone3).HasColumnName("DokLiefBedFraZone3");
            // XRecInvoiceType maps to DokxRecInvoiceType with a lowercase x. The name is passed
            // exactly as written, so its case differs from the property name.
            builder.Property(x => x.XRecInvoiceType).HasColumnName("DokxRecInvoiceType");
            builder.Property(x => x.WrkFlowID).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokWrkFlowID");
            builder.Property(x => x.BemerkungFreigabeLiefRec).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokBemerkungFreigabeLiefRec");
            builder.Property(x => x.BarcodeArchivMwStIntegr).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("DokBarcodeArchivMwStIntegr");
            builder.Property(x => x.TokenArchiviertMwStIntegr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchiviertMwStIntegr");
            builder.Property(x => x.ExportDatumZeitMwStIntegr).HasColumnName("DokExportDatumZeitMwStIntegr");
            builder.Property(x => x.ArchivDatumZeitMwStIntegr).HasColumnName("DokArchivDatumZeitMwStIntegr");
            builder.Property(x => x.RechnRundungOW).HasColumnName("DokRechnRundungOW");
            builder.Property(x => x.RechnRundungHW).HasColumnName("DokRechnRundungHW");
            // DiamantKey is VARCHAR2(10), and DiamantTransferAm takes its store type from the
            // property. They are the last scalar mappings before the relationships.
            builder.Property(x => x.DiamantKey).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("DokDiamantKey");
            builder.Property(x => x.DiamantTransferAm).HasColumnName("DokDiamantTransferAm");
            
            // Each relationship is many-to-one with no collection on the other side, since
            // WithMany() has no argument, and each names its foreign-key property explicitly. The
            // foreign key targets the principal's primary key, so DepotID must match that key's
            // type. Whether the reference is required follows from the nullability of DepotID in
            // DokumenteDb.
            builder.HasOne(q => q.Depots)
				.WithMany()
				.HasForeignKey(q => q.DepotID);
            // Depots and Depots_GegenDepotID are two navigations over two separate foreign keys.
            // If both point at the same principal type, naming each key is what lets EF pair every
            // navigation with the right column instead of facing an ambiguous match. No OnDelete
            // is set, so delete behavior is EF's default for each relationship's required or
            // optional state. Loading both needs two Include calls, one per navigation.
            builder.HasOne(q => q.Depots_GegenDepotID)
				.WithMany()
				.HasForeignKey(q => q.GegenDepotID);
            // LagerSchablonen is reached through LagerSchabID, configured above as CHAR(14). This
            // mapping sets no AutoInclude, so reading the navigation needs Include or another
            // loading mechanism. Without one, it stays unloaded even though LagerSchabID holds a
            // value.
            builder.HasOne(q => q.LagerSchablonen)
				.WithMany()
				.HasForeignKey(q => q.LagerSchabID);
        }
    }
}
