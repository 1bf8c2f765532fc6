/*
 * Maps the DokumenteDb entity onto the DOKUMENTE table for EF Core: its key, each property's
 * column name, store type and width, the generated ID, one concurrency token and two foreign-key
 * relationships. EF Core calls Configure while it builds the model, and every query and
 * SaveChanges for DokumenteDb then uses the resulting column mapping. Many properties are renamed
 * to a column with a "Dok" prefix. Many reference columns keep the property's own name as
 * fixed-width Char(14). The last two statements link EKTransportID and DokEKVKRegID to navigation
 * properties, with no collection on the other side.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration
{
    /// <summary>
    /// Holds the whole table mapping in one class. Editing a column name, type or width here
    /// changes the SQL that EF Core generates, so each change must match the real DOKUMENTE table
    /// exactly.
    /// </summary>
    public class DokumenteDbConfiguration : IEntityTypeConfiguration<DokumenteDb>
    {
        /// <summary>
        /// Runs while the model is being built; EF Core caches the built model, so edits here only
        /// take effect once that model is built again. No property is marked required here, so
        /// nullability follows EF Core's conventions for each property's CLR type. Any property of
        /// DokumenteDb that is not named here is still mapped by convention, to a column named like
        /// the property.
        /// </summary>
        public void Configure(EntityTypeBuilder<DokumenteDb> builder)
        {
            // The table name is used exactly as written, upper case included.
            builder.ToTable("DOKUMENTE");
            // ID alone is the primary key. The change tracker identifies rows by it, so two
            // tracked instances with the same ID in one context cannot both be attached.
            builder.HasKey(r => r.ID);

            // The key is stored in column DokID as Char(14), the same width as the many reference
            // columns below. When an entity is added with ID still at its default value, EF Core
            // asks RadixNewIdValueGenerator for a key instead of relying on the database. An ID
            // that is set by hand is kept as it is.
            builder.Property(r => r.ID).HasColumnType("Char").HasColumnName("DokID").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // With no HasColumnName call, EF Core names the column after the property, so FirmaID
            // maps to column FirmaID. It is three characters wide, as is KorrSprID further down.
            builder.Property(r => r.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Renamed columns take a "Dok" prefix: Datum maps to DokDatum. With no HasColumnType
            // call, the store type comes from the property's CLR type and the provider's default
            // mapping.
            builder.Property(r => r.Datum).HasColumnName("DokDatum");
            // Nummer is the only Char column 25 wide. It is stored in DokNummer.
            builder.Property(r => r.Nummer).HasColumnType("Char").HasMaxLength(25).HasColumnName("DokNummer");
            // Reference columns such as KontoID keep the property name and use Char(14). CHAR is
            // fixed-width in SQL, so the database pads a shorter value with trailing blanks.
            builder.Property(r => r.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ProjektLZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
            // WaehrID is stored next to the pair KursDivi and KursMulti, renamed to DokKursDivi
            // and DokKursMulti. The third delivery-condition block further down has its own
            // currency and rate columns.
            builder.Property(r => r.WaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.KursDivi).HasColumnName("DokKursDivi");
            builder.Property(r => r.KursMulti).HasColumnName("DokKursMulti");
            builder.Property(r => r.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            // Only the column name is set here, so the type and precision of DokPreisEingabeInkl
            // come from the CLR property and provider conventions.
            builder.Property(r => r.PreisEingabeInkl).HasColumnName("DokPreisEingabeInkl");
            builder.Property(r => r.ZArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ZArtAbDatum).HasColumnName("DokZArtAbDatum");
            builder.Property(r => r.MwStAufschub).HasColumnName("DokMwStAufschub");
            // DokZustandID and DokGruppeID are property names that already begin with Dok, so
            // their columns keep those names unchanged.
            builder.Property(r => r.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Varchar2 is a variable-width Oracle type, unlike the fixed Char columns. Stellplatz
            // and GegenStellplatz are both limited to 20 characters.
            builder.Property(r => r.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokStellplatz");
            builder.Property(r => r.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokGegenStellplatz");
            builder.Property(r => r.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.VKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.EKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.MwStBerechnung).HasColumnName("DokMwStBerechnung");
            builder.Property(r => r.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.StempelSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.BankSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.VerpackSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LieferSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            // The invoice-discount settings are six separate columns: a type and five numbered
            // values. Any link between them lives outside this mapping.
            builder.Property(r => r.RechnungsRabattTyp).HasColumnName("DokRechnungsRabattTyp");
            builder.Property(r => r.RechnungsRabatt1).HasColumnName("DokRechnungsRabatt1");
            builder.Property(r => r.RechnungsRabatt2).HasColumnName("DokRechnungsRabatt2");
            builder.Property(r => r.RechnungsRabatt3).HasColumnName("DokRechnungsRabatt3");
            builder.Property(r => r.RechnungsRabatt4).HasColumnName("DokRechnungsRabatt4");
            builder.Property(r => r.RechnungsRabatt5).HasColumnName("DokRechnungsRabatt5");
            // OW and HW amounts are mapped as separate columns in pairs, for example
            // DokRechnungsRabattAbsOW and DokRechnungsRabattAbsHW. Nothing in this mapping keeps
            // the two values of a pair consistent.
            builder.Property(r => r.RechnungsRabattAbsOW).HasColumnName("DokRechnungsRabattAbsOW");
            builder.Property(r => r.RechnungsRabattAbsHW).HasColumnName("DokRechnungsRabattAbsHW");
            builder.Property(r => r.RechnungsRabattInklOW).HasColumnName("DokRechnungsRabattInklOW");
            builder.Property(r => r.RechnungsRabattInklHW).HasColumnName("DokRechnungsRabattInklHW");
            builder.Property(r => r.RechnungsRabattProzent).HasColumnName("DokRechnungsRabattProzent");
            builder.Property(r => r.VertrID).HasColumnType("Char").HasMaxLength(14);
            // Payment, goods, VAT and discount totals follow the same pattern: one column per
            // amount and suffix, each with the Dok prefix.
            builder.Property(r => r.ZahlungsbetragOW).HasColumnName("DokZahlungsbetragOW");
            builder.Property(r => r.ZahlungsbetragHW).HasColumnName("DokZahlungsbetragHW");
            builder.Property(r => r.WarenbetragOW).HasColumnName("DokWarenbetragOW");
            builder.Property(r => r.WarenbetragInklOW).HasColumnName("DokWarenbetragInklOW");
            builder.Property(r => r.MwStGrundlageOW).HasColumnName("DokMwStGrundlageOW");
            builder.Property(r => r.MwStBetragOW).HasColumnName("DokMwStBetragOW");
            builder.Property(r => r.ZeilenRabattBetragOW).HasColumnName("DokZeilenRabattBetragOW");
            builder.Property(r => r.RechnRabattBetragOW).HasColumnName("DokRechnRabattBetragOW");
            builder.Property(r => r.WarenrabatteBetragOW).HasColumnName("DokWarenrabatteBetragOW");
            builder.Property(r => r.LizenzrechteBetragOW).HasColumnName("DokLizenzrechteBetragOW");
            builder.Property(r => r.WarenbetragHW).HasColumnName("DokWarenbetragHW");
            builder.Property(r => r.WarenbetragInklHW).HasColumnName("DokWarenbetragInklHW");
            builder.Property(r => r.MwStGrundlageHW).HasColumnName("DokMwStGrundlageHW");
            builder.Property(r => r.MwStBetragHW).HasColumnName("DokMwStBetragHW");
            builder.Property(r => r.ZeilenRabattBetragHW).HasColumnName("DokZeilenRabattBetragHW");
            builder.Property(r => r.RechnRabattBetragHW).HasColumnName("DokRechnRabattBetragHW");
            builder.Property(r => r.WarenrabatteBetragHW).HasColumnName("DokWarenrabatteBetragHW");
            builder.Property(r => r.LizenzrechteBetragHW).HasColumnName("DokLizenzrechteBetragHW");
            builder.Property(r => r.ProvGrundlageAbzugOW).HasColumnName("DokProvGrundlageAbzugOW");
            builder.Property(r => r.ProvBetragAbsOW).HasColumnName("DokProvBetragAbsOW");
            builder.Property(r => r.ProvGrundlageAbzugHW).HasColumnName("DokProvGrundlageAbzugHW");
            builder.Property(r => r.ProvBetragAbsHW).HasColumnName("DokProvBetragAbsHW");
            // ProvisionsListe is mapped like any scalar column, so EF Core stores it as whatever
            // single value the CLR type maps to.
            builder.Property(r => r.ProvisionsListe).HasColumnName("DokProvisionsListe");
            // LiefBedID opens the first delivery-condition block, which is followed by its value,
            // kilometre and travel-time columns. Blocks 2 and 3 repeat these with numeric
            // suffixes, for example LiefBedAnzahlKM2 maps to DokLiefBedAnzahlKM2.
            builder.Property(r => r.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.FraID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.FraID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefBedWertOW).HasColumnName("DokLiefBedWertOW");
            builder.Property(r => r.LiefBedAnzahlKM).HasColumnName("DokLiefBedAnzahlKM");
            builder.Property(r => r.LiefBedAnzahlFahrtZeit).HasColumnName("DokLiefBedAnzahlFahrtZeit");
            // 4000 is the largest VARCHAR2 width under Oracle's standard string size setting. The
            // free-text columns here (VerpackArt, Bemerkung, FraTrackingNummer, AppInfoText,
            // BemerkungFreigabeLiefRec) all use it.
            builder.Property(r => r.VerpackArt).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokVerpackArt");
            builder.Property(r => r.VerpackSpesenOW).HasColumnName("DokVerpackSpesenOW");
            builder.Property(r => r.LieferSpesenOW).HasColumnName("DokLieferSpesenOW");
            builder.Property(r => r.BankSpesenOW).HasColumnName("DokBankSpesenOW");
            builder.Property(r => r.StempelSpesenOW).HasColumnName("DokStempelSpesenOW");
            builder.Property(r => r.VerpackSpesenHW).HasColumnName("DokVerpackSpesenHW");
            builder.Property(r => r.LieferSpesenHW).HasColumnName("DokLieferSpesenHW");
            builder.Property(r => r.BankSpesenHW).HasColumnName("DokBankSpesenHW");
            builder.Property(r => r.StempelSpesenHW).HasColumnName("DokStempelSpesenHW");
            builder.Property(r => r.AnzahlKolli).HasColumnName("DokAnzahlKolli");
            builder.Property(r => r.Gewicht).HasColumnName("DokGewicht");
            builder.Property(r => r.Volumen).HasColumnName("DokVolumen");
            builder.Property(r => r.PflanzenPassNummer).HasColumnName("DokPflanzenPassNummer");
            // The print status is kept in four columns: a flag, an automatic flag, a timestamp and
            // a user. The user is stored as Char(14) in DokGedrucktUser.
            builder.Property(r => r.Gedruckt).HasColumnName("DokGedruckt");
            builder.Property(r => r.GedrucktAutomatisch).HasColumnName("DokGedrucktAutomatisch");
            builder.Property(r => r.GedrucktDatumZeit).HasColumnName("DokGedrucktDatumZeit");
            // Unlike CreateUser and UpdateUser, this user column is renamed, so its column is
            // DokGedrucktUser and not GedrucktUser. The order of the fluent calls on one property
            // does not change the result.
            builder.Property(r => r.GedrucktUser).HasColumnType("Char").HasColumnName("DokGedrucktUser").HasMaxLength(14);
            builder.Property(r => r.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokBemerkung");
            // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of
            // each UPDATE and DELETE. If no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. EF Core does not change this value itself, so the
            // value must be changed on each write for the check to catch anything. The column
            // keeps the name UpdateCnt.
            builder.Property(r => r.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser keep their property names as column names and use the same
            // Char(14) width as the IDs.
            builder.Property(r => r.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // FraID3 is mapped here, apart from FraID1 and FraID2 higher up. The position of a
            // statement has no effect on the mapping.
            builder.Property(r => r.FraID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.GewichtEinheit).HasColumnName("DokGewichtEinheit");
            builder.Property(r => r.VolumenEinheit).HasColumnName("DokVolumenEinheit");
            builder.Property(r => r.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ZahlungKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.OffPostAufloesen).HasColumnName("DokOffPostAufloesen");
            // Lager through Buchung each map to their own Dok-prefixed column. Because each is
            // separate, a row can carry any combination of them.
            builder.Property(r => r.Lager).HasColumnName("DokLager");
            builder.Property(r => r.Angebot).HasColumnName("DokAngebot");
            builder.Property(r => r.Auftrag).HasColumnName("DokAuftrag");
            builder.Property(r => r.Ladeliste).HasColumnName("DokLadeliste");
            builder.Property(r => r.VKLieferschein).HasColumnName("DokVKLieferschein");
            builder.Property(r => r.VKKassenbeleg).HasColumnName("DokVKKassenbeleg");
            builder.Property(r => r.VKRechnung).HasColumnName("DokVKRechnung");
            builder.Property(r => r.Anfrage).HasColumnName("DokAnfrage");
            builder.Property(r => r.Bestellung).HasColumnName("DokBestellung");
            builder.Property(r => r.EKLieferschein).HasColumnName("DokEKLieferschein");
            builder.Property(r => r.EKRechnung).HasColumnName("DokEKRechnung");
            builder.Property(r => r.Produktion).HasColumnName("DokProduktion");
            builder.Property(r => r.Arbeitsauftrag).HasColumnName("DokArbeitsauftrag");
            builder.Property(r => r.Buchung).HasColumnName("DokBuchung");
            // Kjahr is fixed-width Char(8), so a shorter value is blank-padded to eight
            // characters.
            builder.Property(r => r.Kjahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("DokKjahr");
            builder.Property(r => r.ArtikelEtiketten1).HasColumnName("DokArtikelEtiketten1");
            builder.Property(r => r.ArtikelEtiketten2).HasColumnName("DokArtikelEtiketten2");
            builder.Property(r => r.ArtikelEtiketten3).HasColumnName("DokArtikelEtiketten3");
            builder.Property(r => r.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.AnlagenBuchhaltung).HasColumnName("DokAnlagenBuchhaltung");
            builder.Property(r => r.PrjID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.MitArbID).HasColumnType("Char").HasMaxLength(14);
            // KorrSprID is one of the few ID properties that is renamed (to DokKorrSprID). Like
            // FirmaID, it is three characters wide.
            builder.Property(r => r.KorrSprID).HasColumnType("Char").HasColumnName("DokKorrSprID").HasMaxLength(3);
            builder.Property(r => r.EKVKNummer).HasColumnName("DokEKVKNummer");
            // Char(1) holds exactly one character, and an empty value is padded to a single blank.
            builder.Property(r => r.EKVKNummerZusatz).HasColumnType("Char").HasColumnName("DokEKVKNummerZusatz").HasMaxLength(1);
            builder.Property(r => r.EKVKDokumentArt).HasColumnName("DokEKVKDokumentArt");
            // DokEKVKRegID keeps its own name as its column, and it is the foreign key for the
            // Register_DokEKVKRegID relationship configured at the end.
            builder.Property(r => r.DokEKVKRegID).HasColumnType("Char").HasMaxLength(14);
            // EKVKSchabID is renamed to DokEKVKSchabID, unlike most ...SchabID properties, which
            // keep their names.
            builder.Property(r => r.EKVKSchabID).HasColumnType("Char").HasColumnName("DokEKVKSchabID").HasMaxLength(14);
            builder.Property(r => r.Ticket).HasColumnName("DokTicket");
            builder.Property(r => r.Aktivitaet).HasColumnName("DokAktivitaet");
            builder.Property(r => r.Mod770).HasColumnName("DokMod770");
            // The manual totals (AnzahlKolliManuell, GewichtManuell, VolumenManuell) are separate
            // columns from AnzahlKolli, Gewicht and Volumen above. Both sets are stored side by
            // side.
            builder.Property(r => r.AnzahlKolliManuell).HasColumnName("DokAnzahlKolliManuell");
            builder.Property(r => r.GewichtManuell).HasColumnName("DokGewichtManuell");
            builder.Property(r => r.VolumenManuell).HasColumnName("DokVolumenManuell");
            // Volume pieces and the three dimensions map to four columns. No derived value is
            // computed in this mapping.
            builder.Property(r => r.VolumenStueck).HasColumnName("DokVolumenStueck");
            builder.Property(r => r.VolumenLaenge).HasColumnName("DokVolumenLaenge");
            builder.Property(r => r.VolumenBreite).HasColumnName("DokVolumenBreite");
            builder.Property(r => r.VolumenHoehe).HasColumnName("DokVolumenHoehe");
            builder.Property(r => r.KolliNummer).HasColumnName("DokKolliNummer");
            builder.Property(r => r.TckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefBedWertOW2).HasColumnName("DokLiefBedWertOW2");
            builder.Property(r => r.LiefBedAnzahlKM2).HasColumnName("DokLiefBedAnzahlKM2");
            builder.Property(r => r.LiefBedAnzahlFahrtZeit2).HasColumnName("DokLiefBedAnzahlFahrtZeit2");
            // LieferSpesenOW1 and LieferSpesenOW2 exist alongside the unnumbered LieferSpesenOW
            // and are stored independently of it.
            builder.Property(r => r.LieferSpesenOW1).HasColumnName("DokLieferSpesenOW1");
            builder.Property(r => r.LieferSpesenOW2).HasColumnName("DokLieferSpesenOW2");
            builder.Property(r => r.LeergueterBuchung).HasColumnName("DokLeergueterBuchung");
            builder.Property(r => r.KautionMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LeergutKautionOW).HasColumnName("DokLeergutKautionOW");
            builder.Property(r => r.LeergutRueckgabeOW).HasColumnName("DokLeergutRueckgabeOW");
            builder.Property(r => r.LeergutKautionHW).HasColumnName("DokLeergutKautionHW");
            builder.Property(r => r.LeergutRueckgabeHW).HasColumnName("DokLeergutRueckgabeHW");
            builder.Property(r => r.LeergutFuer).HasColumnName("DokLeergutFuer");
            builder.Property(r => r.KondominiumVorsteuer).HasColumnName("DokKondominiumVorsteuer");
            builder.Property(r => r.VorsteuerGrundlageOW).HasColumnName("DokVorsteuerGrundlageOW");
            builder.Property(r => r.VorsteuerGrundlageHW).HasColumnName("DokVorsteuerGrundlageHW");
            builder.Property(r => r.VorsteuerBetragOW).HasColumnName("DokVorsteuerBetragOW");
            builder.Property(r => r.VorsteuerBetragHW).HasColumnName("DokVorsteuerBetragHW");
            builder.Property(r => r.VorsteuerProzent).HasColumnName("DokVorsteuerProzent");
            builder.Property(r => r.TypEURechnung).HasColumnName("DokTypEURechnung");
            builder.Property(r => r.VersArtText).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("DokVersArtText");
            builder.Property(r => r.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.RTStGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.Zuschlag1BetragOW).HasColumnName("DokZuschlag1BetragOW");
            builder.Property(r => r.Zuschlag2BetragOW).HasColumnName("DokZuschlag2BetragOW");
            builder.Property(r => r.Zuschlag1BetragHW).HasColumnName("DokZuschlag1BetragHW");
            builder.Property(r => r.Zuschlag2BetragHW).HasColumnName("DokZuschlag2BetragHW");
            builder.Property(r => r.PlanMengen).HasColumnName("DokPlanMengen");
            builder.Property(r => r.LiefTermTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ExportiertDatum).HasColumnName("DokExportiertDatum");
            // The third delivery-condition block also has its own currency (WaehrIDLiefBed3),
            // exchange-rate pair and FW amounts, mapped at WaehrIDLiefBed3 and after.
            builder.Property(r => r.LiefBedID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefBedWertOW3).HasColumnName("DokLiefBedWertOW3");
            builder.Property(r => r.LiefBedAnzahlKM3).HasColumnName("DokLiefBedAnzahlKM3");
            builder.Property(r => r.LiefBedAnzahlFahrtZeit3).HasColumnName("DokLiefBedAnzahlFahrtZeit3");
            builder.Property(r => r.LieferSpesenOW3).HasColumnName("DokLieferSpesenOW3");
            builder.Property(r => r.LieferSpesenHW3).HasColumnName("DokLieferSpesenHW3");
            builder.Property(r => r.GruppenVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ProvisionBetragKGOW).HasColumnName("DokProvisionBetragKGOW");
            builder.Property(r => r.ProvisionBetragPauschalOW).HasColumnName("DokProvisionBetragPauschalOW");
            builder.Property(r => r.ProvisionProzent).HasColumnName("DokProvisionProzent");
            builder.Property(r => r.ProvisionProzentGruppenVert).HasColumnName("DokProvisionProzentGruppenVert");
            builder.Property(r => r.FraTrackingNummer).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokFraTrackingNummer");
            // WaehrIDLiefBed3 keeps its property name as its column, while its rate columns are
            // renamed, for example KursDiviLiefBed3 maps to DokKursDiviLiefBed3.
            builder.Property(r => r.WaehrIDLiefBed3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.KursDiviLiefBed3).HasColumnName("DokKursDiviLiefBed3");
            builder.Property(r => r.KursMultiLiefBed3).HasColumnName("DokKursMultiLiefBed3");
            builder.Property(r => r.LieferSpesenFW3).HasColumnName("DokLieferSpesenFW3");
            builder.Property(r => r.LiefBedWertFW3).HasColumnName("DokLiefBedWertFW3");
            builder.Property(r => r.MwStAufschubTyp).HasColumnName("DokMwStAufschubTyp");
            builder.Property(r => r.PreisAktionAusschluss).HasColumnName("DokPreisAktionAusschluss");
            builder.Property(r => r.StornoEKKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.GutscheinBetragOW).HasColumnName("DokGutscheinBetragOW");
            builder.Property(r => r.GutscheinBetragHW).HasColumnName("DokGutscheinBetragHW");
            builder.Property(r => r.StornoEKKontoID).HasColumnType("Char").HasMaxLength(14);
            // The four Zahlung...ID columns are plain Char(14) reference columns. No relationship
            // is configured for them here.
            builder.Property(r => r.ZahlungKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ZahlungKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ZahlungVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ZahlungZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.EVDatum).HasColumnName("DokEVDatum");
            builder.Property(r => r.PSPDetID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.CIG).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokCIG");
            builder.Property(r => r.CUP).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokCUP");
            builder.Property(r => r.LieferavisDatumZeit).HasColumnName("DokLieferavisDatumZeit");
            builder.Property(r => r.LieferavisAmDatumZeit).HasColumnName("DokLieferavisAmDatumZeit");
            builder.Property(r => r.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DatumMitteilungVorfinanz).HasColumnName("DokDatumMitteilungVorfinanz");
            builder.Property(r => r.VertrKontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.BarcodeArchivierung).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("DokBarcodeArchivierung");
            builder.Property(r => r.TokenArchivierung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchivierung");
            builder.Property(r => r.ExportiertDatumZeit).HasColumnName("DokExportiertDatumZeit");
            builder.Property(r => r.ArchiviertDatumZeit).HasColumnName("DokArchiviertDatumZeit");
            builder.Property(r => r.ManuelleArchivierung).HasColumnName("DokManuelleArchivierung");
            builder.Property(r => r.VertrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.BnkAltID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefBedWertInklOW).HasColumnName("DokLiefBedWertInklOW");
            builder.Property(r => r.LiefBedWertInklOW2).HasColumnName("DokLiefBedWertInklOW2");
            builder.Property(r => r.LiefBedWertInklOW3).HasColumnName("DokLiefBedWertInklOW3");
            builder.Property(r => r.VerpackSpesenInklOW).HasColumnName("DokVerpackSpesenInklOW");
            builder.Property(r => r.LieferSpesenInklOW).HasColumnName("DokLieferSpesenInklOW");
            builder.Property(r => r.LieferSpesenInklFW3).HasColumnName("DokLieferSpesenInklFW3");
            builder.Property(r => r.BankSpesenInklOW).HasColumnName("DokBankSpesenInklOW");
            builder.Property(r => r.LiefBedWertInklFW3).HasColumnName("DokLiefBedWertInklFW3");
            builder.Property(r => r.RechnRabattBetragInklOW).HasColumnName("DokRechnRabattBetragInklOW");
            builder.Property(r => r.RechnRabattBetragInklHW).HasColumnName("DokRechnRabattBetragInklHW");
            // The ten numbered hierarchy IDs are ten separate columns named exactly like their
            // properties, DokKunHRCHKUNID1 through DokKunHRCHKUNID10. A change to the number of
            // levels means adding or removing both properties and columns.
            builder.Property(r => r.DokKunHRCHKUNID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID5).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID6).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID7).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID8).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID9).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunHRCHKUNID10).HasColumnType("Char").HasMaxLength(14);
            // The column name starts with DokKunHRCH like the ten IDs above, but the property
            // drops the Dok, so its column is set explicitly.
            builder.Property(r => r.KunHRCHNUMEBENEN).HasColumnName("DokKunHRCHNUMEBENEN");
            // These short Varchar2 columns have tight limits (4, 14 or 50 characters). A longer
            // string is rejected by the database when it is saved.
            builder.Property(r => r.TipoDocumento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("DokTipoDocumento");
            builder.Property(r => r.NumeroBollo).HasColumnType("Varchar2").HasMaxLength(14).HasColumnName("DokNumeroBollo");
            builder.Property(r => r.RUP).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokRUP");
            builder.Property(r => r.DEC).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokDEC");
            builder.Property(r => r.KodeAusschr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokKodeAusschr");
            builder.Property(r => r.FraTrackingAufruf).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("DokFraTrackingAufruf");
            builder.Property(r => r.CondizioniPagamento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("DokCondizioniPagamento");
            builder.Property(r => r.MwstSplitPayment).HasColumnName("DokMwstSplitPayment");
            builder.Property(r => r.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokKunIDSammelLief).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.DokVkLfsIDSammelLief).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.SucheCodiceDestinario).HasColumnName("DokSucheCodiceDestinario");
            // CodiceDestinario is limited to 7 characters. The separate SucheCodiceDestinario
            // column above keeps its own value.
            builder.Property(r => r.CodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("DokCodiceDestinario");
            builder.Property(r => r.RifAmministrazione).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokRifAmministrazione");
            builder.Property(r => r.StempelspesenFatturaPAOW).HasColumnName("DokStempelspesenFatturaPAOW");
            builder.Property(r => r.StempelspesenFatturaPAHW).HasColumnName("DokStempelspesenFatturaPAHW");
            builder.Property(r => r.StempelspesenManuell).HasColumnName("DokStempelspesenManuell");
            builder.Property(r => r.LegDocIdPdV).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("DokLegDocIdPdV");
            // The column name keeps the mixed case of the property, DokLegDocBenId with a
            // lowercase d, and is stored as Char(14).
            builder.Property(r => r.LegDocBenId).HasColumnType("Char").HasColumnName("DokLegDocBenId").HasMaxLength(14);
            builder.Property(r => r.LegDocArchDatum).HasColumnName("DokLegDocArchDatum");
            builder.Property(r => r.OvVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.OvBeschlussID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.ProtokollierungTyp).HasColumnName("DokProtokollierungTyp");
            builder.Property(r => r.ProtokollierungDatum).HasColumnName("DokProtokollierungDatum");
            builder.Property(r => r.ProtokollierungNummer).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("DokProtokollierungNummer");
            builder.Property(r => r.LeergutJeZeile).HasColumnName("DokLeergutJeZeile");
            builder.Property(r => r.MwStWiederVerkaeufer).HasColumnName("DokMwStWiederVerkaeufer");
            builder.Property(r => r.KunExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.LiefExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.PrjID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.GrafikId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(r => r.MwStRundungOW).HasColumnName("DokMwStRundungOW");
            builder.Property(r => r.MwStRundungHW).HasColumnName("DokMwStRundungHW");
            // DocumentKind and DocumentProperty are both Varchar2(5).
            builder.Property(r => r.DocumentKind).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("DokDocumentKind");
            builder.Property(r => r.DocumentProperty).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("DokDocumentProperty");
            builder.Property(r => r.ZahlDatum).HasColumnName("DokZahlDatum");
            builder.Property(r => r.TokenArchivierungER).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchivierungER");
            builder.Property(r => r.AppInfoText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokAppInfoText");
            builder.Property(r => r.LegDocIDDoc).HasColumnType("Varchar2").HasMaxLength(15).HasColumnName("DokLegDocIDDoc");
            // There are three zone columns, one for each delivery-condition block, following the
            // numeric-suffix pattern.
            builder.Property(r => r.LiefBedFraZone).HasColumnName("DokLiefBedFraZone");
            builder.Property(r => r.LiefBedFraZone2).HasColumnName("DokLiefBedFraZone2");
            builder.Property(r => r.LiefBedFraZone3).HasColumnName("DokLiefBedFraZone3");
            // The column name is used exactly as written, DokxRecInvoiceType with a lowercase x,
            // and does not follow the property's capital X.
            builder.Property(r => r.XRecInvoiceType).HasColumnName("DokxRecInvoiceType");
            // Unlike most ID properties, WrkFlowID is renamed, to DokWrkFlowID.
            builder.Property(r => r.WrkFlowID).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokWrkFlowID");
            builder.Property(r => r.BemerkungFreigabeLiefRec).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokBemerkungFreigabeLiefRec");
            // The MwStIntegr archiving columns repeat the barcode (30), token (50), export-time
            // and archive-time pattern of the earlier archiving columns, under their own names.
            builder.Property(r => r.BarcodeArchivMwStIntegr).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("DokBarcodeArchivMwStIntegr");
            builder.Property(r => r.TokenArchiviertMwStIntegr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchiviertMwStIntegr");
            builder.Property(r => r.ExportDatumZeitMwStIntegr).HasColumnName("DokExportDatumZeitMwStIntegr");
            builder.Property(r => r.ArchivDatumZeitMwStIntegr).HasColumnName("DokArchivDatumZeitMwStIntegr");
            builder.Property(r => r.RechnRundungOW).HasColumnName("DokRechnRundungOW");
            builder.Property(r => r.RechnRundungHW).HasColumnName("DokRechnRundungHW");
            // DiamantKey is Varchar2(10). DiamantTransferAm maps only by name, so its type comes
            // from the CLR property.
            builder.Property(r => r.DiamantKey).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("DokDiamantKey");
            builder.Property(r => r.DiamantTransferAm).HasColumnName("DokDiamantTransferAm");

            // EKTransportID, already mapped as Char(14), is the foreign key to EKTransportgruende.
            // WithMany() with no argument means the principal entity exposes no collection back to
            // documents. Whether the link is required follows from EKTransportID's nullability.
            // The navigation is empty unless it is loaded, for example with Include.
            builder.HasOne(q => q.EKTransportgruende).WithMany().HasForeignKey(q => q.EKTransportID);
            // This second relationship uses DokEKVKRegID as its key, again with no inverse
            // collection. Only these two foreign keys are configured in this method; the other ID
            // columns stay plain columns as far as this mapping goes.
            builder.HasOne(q => q.Register_DokEKVKRegID).WithMany().HasForeignKey(q => q.DokEKVKRegID);

        }
    }
}
