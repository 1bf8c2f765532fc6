/*
 * Maps the DokumenteDb entity onto the DOKUMENTE table for EF Core, which calls Configure while
 * building its model once this configuration is applied to a model builder. The method first sets
 * the single-column key and its value generator. It then gives many properties a column name, a
 * provider store type (Char or Varchar2) and a maximum length. Last, it declares many-to-one links
 * from a document to other entities through foreign-key properties already configured above.
 * UpdateCnt is the optimistic-concurrency token, so it takes part in every update and delete of a
 * document row.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Holds no state; all mapping happens in Configure. Because every lambda below is typed against
/// DokumenteDb, renaming or removing an entity property breaks compilation here rather than failing
/// later at run time.
/// </summary>
public class DokumenteDbConfiguration : IEntityTypeConfiguration<DokumenteDb>
{
    /// <summary>
    /// Runs once per model build, not per query or save, so nothing here may depend on request
    /// data. Each HasForeignKey near the end reuses a property configured earlier, so the column
    /// name, Char type and length set above also apply to those foreign-key columns.
    /// </summary>
    public void Configure(EntityTypeBuilder<DokumenteDb> builder)
    {
        // The table name and the column names below are the identifiers EF Core puts into
        // generated SQL, so their spelling and case must match the database objects.
        builder.ToTable("DOKUMENTE");

        // An anonymous type with one member gives the same single-column key as q => q.ID. Adding
        // a second member would make the key composite, and every lookup by key, such as Find,
        // would then need both values in that order.
        builder.HasKey(q => new
        {
            q.ID
        });

        // The property ID is stored in column DokID. When a new DokumenteDb is added to the
        // context with ID still at its CLR default, EF Core asks RadixNewIdValueGenerator for a
        // value, so callers may leave ID unset. An ID set before adding is kept as given. Whatever
        // the generator returns must fit the 14-character Char column, the same width used for the
        // ...ID columns that point at other rows.
        builder.Property(q => q.ID)
            .HasColumnName("DokID")
            .HasColumnType("Char")
            .HasMaxLength(14)
            .HasValueGenerator<RadixNewIdValueGenerator>();
        // With no HasColumnName, EF Core's convention names the column after the property, here
        // FirmaID. Char is fixed width in SQL, so a two-character value is stored padded with one
        // trailing blank to fill the 3 characters.
        builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);
        // Only the column name is changed. With no HasColumnType, the store type comes from the
        // provider's default mapping for the property's CLR type.
        builder.Property(q => q.Datum)
            .HasColumnName("DokDatum");
        // Char(25) is fixed width: a 20-character number is stored with five trailing blanks.
        // HasMaxLength is used for the schema and parameter sizes, but EF Core does not check the
        // length before saving, so a longer value is refused by the database.
        builder.Property(q => q.Nummer)
            .HasColumnName("DokNummer")
            .HasColumnType("Char")
            .HasMaxLength(25);
        // KontoID keeps its property name as column name. It is the foreign key for the Konten
        // navigation configured at the end of this method. A 10-character key is stored in the
        // Char(14) column with four trailing blanks.
        builder.Property(q => q.KontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // LiefID, LiefRechnTraegerID, LzusAdrID and ProjektLZusAdrID are mapped only as scalar
        // columns by this method, since no HasOne below uses them. KunID, KunRechnTraegerID,
        // KzusAdrID and ProjektKZusAdrID, by contrast, each back a navigation further down.
        builder.Property(q => q.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LiefRechnTraegerID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LzusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ProjektLZusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // KunID is the foreign key of the Kunden navigation. Kunden is reached through thirteen
        // different foreign keys in this method, which is why each one needs an explicit
        // HasForeignKey.
        builder.Property(q => q.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Second link to the same principal type as KunID, through the Kunden_KunRechnTraegerID
        // navigation. The two columns are independent, and nothing here requires them to hold the
        // same or different values.
        builder.Property(q => q.KunRechnTraegerID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.KzusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ProjektKZusAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // WaehrID backs the Waehrungen navigation. HauptWaehrID and WaehrIDLiefBed3 are two
        // further links to the same principal type.
        builder.Property(q => q.WaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // KursDivi and KursMulti are only renamed here. How they are combined with amounts is not
        // part of this mapping, and no precision or scale is set for them in this method.
        builder.Property(q => q.KursDivi)
            .HasColumnName("DokKursDivi");
        builder.Property(q => q.KursMulti)
            .HasColumnName("DokKursMulti");
        builder.Property(q => q.HauptWaehrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // BuchSchabID and PreisSchlID are plain Char(14) columns with no relationship configured
        // in this method, unlike LagerSchabID further down.
        builder.Property(q => q.BuchSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.PreisSchlID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.PreisEingabeInkl)
            .HasColumnName("DokPreisEingabeInkl");
        // ZArtID backs the Zahlungsarten_ZArtID navigation; the date column ZArtAbDatum two
        // properties later is an ordinary renamed column.
        builder.Property(q => q.ZArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZArtAbDatum)
            .HasColumnName("DokZArtAbDatum");
        builder.Property(q => q.MwStAufschub)
            .HasColumnName("DokMwStAufschub");
        // DokZustandID and DokGruppeID already carry the Dok prefix, so the convention column name
        // equals the property name and no HasColumnName is needed. They back the
        // DokumenteZustaende and DokumenteGruppen navigations.
        builder.Property(q => q.DokZustandID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokGruppeID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Varchar2 is variable width, so unlike Char columns a short value is stored without
        // trailing blanks. A 25-character Stellplatz exceeds the 20-character limit and is
        // rejected by the database on save, not by EF Core.
        builder.Property(q => q.Stellplatz)
            .HasColumnName("DokStellplatz")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);
        // GegenDepotID and GegenStellplatz mirror DepotID and Stellplatz with the same types and
        // widths. Any edit to one of the pairs should keep both in step so values can be copied
        // between them.
        builder.Property(q => q.GegenDepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.GegenStellplatz)
            .HasColumnName("DokGegenStellplatz")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);
        // LagerSchabID backs the LagerSchablonen navigation and VKTransportID backs
        // VKTransportgruende. EKTransportID, configured between them, has no relationship in this
        // method.
        builder.Property(q => q.LagerSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VKTransportID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.EKTransportID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.MwStBerechnung)
            .HasColumnName("DokMwStBerechnung");
        // MwStID and the four ...SpesenMwStID columns that follow each back their own navigation
        // to MwStKodes, five links to the same principal type in total. Each needs its own
        // explicit foreign key so EF Core does not mix them up.
        builder.Property(q => q.MwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.StempelSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BankSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VerpackSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LieferSpesenMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The type column and the five numbered RechnungsRabatt columns map one to one by suffix,
        // for example RechnungsRabatt3 to DokRechnungsRabatt3. Adding a sixth level needs a new
        // entity property, a new column and a new mapping line here.
        builder.Property(q => q.RechnungsRabattTyp)
            .HasColumnName("DokRechnungsRabattTyp");
        builder.Property(q => q.RechnungsRabatt1)
            .HasColumnName("DokRechnungsRabatt1");
        builder.Property(q => q.RechnungsRabatt2)
            .HasColumnName("DokRechnungsRabatt2");
        builder.Property(q => q.RechnungsRabatt3)
            .HasColumnName("DokRechnungsRabatt3");
        builder.Property(q => q.RechnungsRabatt4)
            .HasColumnName("DokRechnungsRabatt4");
        builder.Property(q => q.RechnungsRabatt5)
            .HasColumnName("DokRechnungsRabatt5");
        builder.Property(q => q.RechnungsRabattAbsOW)
            .HasColumnName("DokRechnungsRabattAbsOW");
        builder.Property(q => q.RechnungsRabattAbsHW)
            .HasColumnName("DokRechnungsRabattAbsHW");
        builder.Property(q => q.RechnungsRabattInklOW)
            .HasColumnName("DokRechnungsRabattInklOW");
        builder.Property(q => q.RechnungsRabattInklHW)
            .HasColumnName("DokRechnungsRabattInklHW");
        builder.Property(q => q.RechnungsRabattProzent)
            .HasColumnName("DokRechnungsRabattProzent");
        // VertrID is one of three links to Vertreter, together with GruppenVertrID and VertrID2.
        builder.Property(q => q.VertrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Amounts here and below come in pairs ending in OW and HW, each pair stored in two
        // separate columns. This mapping does not keep the two in step; any relation between them
        // is up to the code that sets them.
        builder.Property(q => q.ZahlungsbetragOW)
            .HasColumnName("DokZahlungsbetragOW");
        builder.Property(q => q.ZahlungsbetragHW)
            .HasColumnName("DokZahlungsbetragHW");
        builder.Property(q => q.WarenbetragOW)
            .HasColumnName("DokWarenbetragOW");
        builder.Property(q => q.WarenbetragInklOW)
            .HasColumnName("DokWarenbetragInklOW");
        builder.Property(q => q.MwStGrundlageOW)
            .HasColumnName("DokMwStGrundlageOW");
        builder.Property(q => q.MwStBetragOW)
            .HasColumnName("DokMwStBetragOW");
        builder.Property(q => q.ZeilenRabattBetragOW)
            .HasColumnName("DokZeilenRabattBetragOW");
        builder.Property(q => q.RechnRabattBetragOW)
            .HasColumnName("DokRechnRabattBetragOW");
        builder.Property(q => q.WarenrabatteBetragOW)
            .HasColumnName("DokWarenrabatteBetragOW");
        builder.Property(q => q.LizenzrechteBetragOW)
            .HasColumnName("DokLizenzrechteBetragOW");
        builder.Property(q => q.WarenbetragHW)
            .HasColumnName("DokWarenbetragHW");
        builder.Property(q => q.WarenbetragInklHW)
            .HasColumnName("DokWarenbetragInklHW");
        builder.Property(q => q.MwStGrundlageHW)
            .HasColumnName("DokMwStGrundlageHW");
        builder.Property(q => q.MwStBetragHW)
            .HasColumnName("DokMwStBetragHW");
        builder.Property(q => q.ZeilenRabattBetragHW)
            .HasColumnName("DokZeilenRabattBetragHW");
        builder.Property(q => q.RechnRabattBetragHW)
            .HasColumnName("DokRechnRabattBetragHW");
        builder.Property(q => q.WarenrabatteBetragHW)
            .HasColumnName("DokWarenrabatteBetragHW");
        builder.Property(q => q.LizenzrechteBetragHW)
            .HasColumnName("DokLizenzrechteBetragHW");
        builder.Property(q => q.ProvGrundlageAbzugOW)
            .HasColumnName("DokProvGrundlageAbzugOW");
        builder.Property(q => q.ProvBetragAbsOW)
            .HasColumnName("DokProvBetragAbsOW");
        builder.Property(q => q.ProvGrundlageAbzugHW)
            .HasColumnName("DokProvGrundlageAbzugHW");
        builder.Property(q => q.ProvBetragAbsHW)
            .HasColumnName("DokProvBetragAbsHW");
        // Stored under its renamed column only; its content and format are left entirely to the
        // code that writes it.
        builder.Property(q => q.ProvisionsListe)
            .HasColumnName("DokProvisionsListe");
        // LiefBedID starts the first of three parallel column sets. LiefBedID2 and LiefBedID3 each
        // come with their own WertOW, AnzahlKM, AnzahlFahrtZeit and FraZone columns, marked by a
        // trailing 2 or 3. None of the three LiefBedID columns has a relationship in this method.
        builder.Property(q => q.LiefBedID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // FraID1 and FraID2 here and FraID3 further down are three independent Char(14) columns
        // with no relationship in this method.
        builder.Property(q => q.FraID1)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.FraID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VersMittelID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.VersArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LiefBedWertOW)
            .HasColumnName("DokLiefBedWertOW");
        builder.Property(q => q.LiefBedAnzahlKM)
            .HasColumnName("DokLiefBedAnzahlKM");
        builder.Property(q => q.LiefBedAnzahlFahrtZeit)
            .HasColumnName("DokLiefBedAnzahlFahrtZeit");
        // 4000 is the widest Varchar2 in this file. Bemerkung, FraTrackingNummer, AppInfoText and
        // BemerkungFreigabeLiefRec use the same width.
        builder.Property(q => q.VerpackArt)
            .HasColumnName("DokVerpackArt")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        // The four Spesen amounts exist in OW and HW forms, and in Inkl forms further down. Each
        // form is its own column and none is computed by this mapping.
        builder.Property(q => q.VerpackSpesenOW)
            .HasColumnName("DokVerpackSpesenOW");
        builder.Property(q => q.LieferSpesenOW)
            .HasColumnName("DokLieferSpesenOW");
        builder.Property(q => q.BankSpesenOW)
            .HasColumnName("DokBankSpesenOW");
        builder.Property(q => q.StempelSpesenOW)
            .HasColumnName("DokStempelSpesenOW");
        builder.Property(q => q.VerpackSpesenHW)
            .HasColumnName("DokVerpackSpesenHW");
        builder.Property(q => q.LieferSpesenHW)
            .HasColumnName("DokLieferSpesenHW");
        builder.Property(q => q.BankSpesenHW)
            .HasColumnName("DokBankSpesenHW");
        builder.Property(q => q.StempelSpesenHW)
            .HasColumnName("DokStempelSpesenHW");
        // AnzahlKolli, Gewicht and Volumen have separate ...Manuell columns further down. The
        // mapping keeps both sets and does not decide which one applies.
        builder.Property(q => q.AnzahlKolli)
            .HasColumnName("DokAnzahlKolli");
        builder.Property(q => q.Gewicht)
            .HasColumnName("DokGewicht");
        builder.Property(q => q.Volumen)
            .HasColumnName("DokVolumen");
        builder.Property(q => q.PflanzenPassNummer)
            .HasColumnName("DokPflanzenPassNummer");
        // The print-state columns are three renamed columns plus a user column. GedrucktUser uses
        // the same Char(14) width as CreateUser and UpdateUser.
        builder.Property(q => q.Gedruckt)
            .HasColumnName("DokGedruckt");
        builder.Property(q => q.GedrucktAutomatisch)
            .HasColumnName("DokGedrucktAutomatisch");
        builder.Property(q => q.GedrucktDatumZeit)
            .HasColumnName("DokGedrucktDatumZeit");
        builder.Property(q => q.GedrucktUser)
            .HasColumnName("DokGedrucktUser")
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Free text up to 4000 characters; a longer note is rejected by the database on save.
        builder.Property(q => q.Bemerkung)
            .HasColumnName("DokBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        // EF Core adds the original UpdateCnt value to the WHERE clause of each UPDATE and DELETE
        // for this row. If another writer has changed it, no row matches and SaveChanges throws
        // DbUpdateConcurrencyException. The property is not marked as generated here, so its value
        // changes only when code or the database sets it.
        builder.Property(q => q.UpdateCnt)
            .IsConcurrencyToken();
        // CreateUser and UpdateUser keep their property names as column names, without the Dok
        // prefix used by the explicit names in this method.
        builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.FraID3)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The unit columns sit next to Gewicht and Volumen but are separate, so a change to a
        // weight or volume does not change its unit.
        builder.Property(q => q.GewichtEinheit)
            .HasColumnName("DokGewichtEinheit");
        builder.Property(q => q.VolumenEinheit)
            .HasColumnName("DokVolumenEinheit");
        builder.Property(q => q.PreisListeKlaID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZahlungKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.OffPostAufloesen)
            .HasColumnName("DokOffPostAufloesen");
        // Lager through Buchung are separate renamed columns, one per property. Nothing in this
        // mapping makes them exclusive or related to each other.
        builder.Property(q => q.Lager)
            .HasColumnName("DokLager");
        builder.Property(q => q.Angebot)
            .HasColumnName("DokAngebot");
        builder.Property(q => q.Auftrag)
            .HasColumnName("DokAuftrag");
        builder.Property(q => q.Ladeliste)
            .HasColumnName("DokLadeliste");
        builder.Property(q => q.VKLieferschein)
            .HasColumnName("DokVKLieferschein");
        builder.Property(q => q.VKKassenbeleg)
            .HasColumnName("DokVKKassenbeleg");
        builder.Property(q => q.VKRechnung)
            .HasColumnName("DokVKRechnung");
        builder.Property(q => q.Anfrage)
            .HasColumnName("DokAnfrage");
        builder.Property(q => q.Bestellung)
            .HasColumnName("DokBestellung");
        builder.Property(q => q.EKLieferschein)
            .HasColumnName("DokEKLieferschein");
        builder.Property(q => q.EKRechnung)
            .HasColumnName("DokEKRechnung");
        builder.Property(q => q.Produktion)
            .HasColumnName("DokProduktion");
        builder.Property(q => q.Arbeitsauftrag)
            .HasColumnName("DokArbeitsauftrag");
        builder.Property(q => q.Buchung)
            .HasColumnName("DokBuchung");
        // Char(8) is fixed width, so shorter values are padded with trailing blanks to eight
        // characters.
        builder.Property(q => q.Kjahr)
            .HasColumnName("DokKjahr")
            .HasColumnType("Char")
            .HasMaxLength(8);
        builder.Property(q => q.ArtikelEtiketten1)
            .HasColumnName("DokArtikelEtiketten1");
        builder.Property(q => q.ArtikelEtiketten2)
            .HasColumnName("DokArtikelEtiketten2");
        builder.Property(q => q.ArtikelEtiketten3)
            .HasColumnName("DokArtikelEtiketten3");
        // KorrAdrID, KontaktID, PrjID and MitArbID are Char(14) columns. Of these, only MitArbID
        // backs a navigation (Mitarbeiter) in this method.
        builder.Property(q => q.KorrAdrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.KontaktID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.AnlagenBuchhaltung)
            .HasColumnName("DokAnlagenBuchhaltung");
        builder.Property(q => q.PrjID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.MitArbID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // One of the few ...ID columns with an explicit Dok-prefixed name, like EKVKSchabID,
        // WrkFlowID and LegDocBenId. Its Char(3) width matches FirmaID, not the 14 used by most ID
        // columns.
        builder.Property(q => q.KorrSprID)
            .HasColumnName("DokKorrSprID")
            .HasColumnType("Char")
            .HasMaxLength(3);
        builder.Property(q => q.EKVKNummer)
            .HasColumnName("DokEKVKNummer");
        // Char(1) holds exactly one character per row.
        builder.Property(q => q.EKVKNummerZusatz)
            .HasColumnName("DokEKVKNummerZusatz")
            .HasColumnType("Char")
            .HasMaxLength(1);
        builder.Property(q => q.EKVKDokumentArt)
            .HasColumnName("DokEKVKDokumentArt");
        // DokEKVKRegID already has the prefix, so its column name equals the property name. It
        // backs the Register_DokEKVKRegID navigation.
        builder.Property(q => q.DokEKVKRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.EKVKSchabID)
            .HasColumnName("DokEKVKSchabID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.Ticket)
            .HasColumnName("DokTicket");
        builder.Property(q => q.Aktivitaet)
            .HasColumnName("DokAktivitaet");
        builder.Property(q => q.Mod770)
            .HasColumnName("DokMod770");
        // The ...Manuell columns are stored beside the automatic values above, and nothing here
        // chooses between the two.
        builder.Property(q => q.AnzahlKolliManuell)
            .HasColumnName("DokAnzahlKolliManuell");
        builder.Property(q => q.GewichtManuell)
            .HasColumnName("DokGewichtManuell");
        builder.Property(q => q.VolumenManuell)
            .HasColumnName("DokVolumenManuell");
        // The volume measurement columns (Stueck, Laenge, Breite, Hoehe) are mapped independently,
        // and no value is derived from another in this configuration.
        builder.Property(q => q.VolumenStueck)
            .HasColumnName("DokVolumenStueck");
        builder.Property(q => q.VolumenLaenge)
            .HasColumnName("DokVolumenLaenge");
        builder.Property(q => q.VolumenBreite)
            .HasColumnName("DokVolumenBreite");
        builder.Property(q => q.VolumenHoehe)
            .HasColumnName("DokVolumenHoehe");
        builder.Property(q => q.KolliNummer)
            .HasColumnName("DokKolliNummer");
        // TckID is a plain Char(14) column with no relationship in this method.
        builder.Property(q => q.TckID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Second delivery-condition column set, matching the first one; LieferSpesenOW1 and
        // LieferSpesenOW2 follow it.
        builder.Property(q => q.LiefBedID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LiefBedWertOW2)
            .HasColumnName("DokLiefBedWertOW2");
        builder.Property(q => q.LiefBedAnzahlKM2)
            .HasColumnName("DokLiefBedAnzahlKM2");
        builder.Property(q => q.LiefBedAnzahlFahrtZeit2)
            .HasColumnName("DokLiefBedAnzahlFahrtZeit2");
        builder.Property(q => q.LieferSpesenOW1)
            .HasColumnName("DokLieferSpesenOW1");
        builder.Property(q => q.LieferSpesenOW2)
            .HasColumnName("DokLieferSpesenOW2");
        // The Leergut columns come as an OW/HW pair each for Kaution and Rueckgabe. KautionMwStID
        // is a plain Char(14) column with no MwStKodes link, unlike the five MwSt IDs above.
        builder.Property(q => q.LeergueterBuchung)
            .HasColumnName("DokLeergueterBuchung");
        builder.Property(q => q.KautionMwStID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LeergutKautionOW)
            .HasColumnName("DokLeergutKautionOW");
        builder.Property(q => q.LeergutRueckgabeOW)
            .HasColumnName("DokLeergutRueckgabeOW");
        builder.Property(q => q.LeergutKautionHW)
            .HasColumnName("DokLeergutKautionHW");
        builder.Property(q => q.LeergutRueckgabeHW)
            .HasColumnName("DokLeergutRueckgabeHW");
        builder.Property(q => q.LeergutFuer)
            .HasColumnName("DokLeergutFuer");
        // The Vorsteuer columns are a flag, OW/HW pairs for base and amount, and a percentage,
        // each stored as its own column.
        builder.Property(q => q.KondominiumVorsteuer)
            .HasColumnName("DokKondominiumVorsteuer");
        builder.Property(q => q.VorsteuerGrundlageOW)
            .HasColumnName("DokVorsteuerGrundlageOW");
        builder.Property(q => q.VorsteuerGrundlageHW)
            .HasColumnName("DokVorsteuerGrundlageHW");
        builder.Property(q => q.VorsteuerBetragOW)
            .HasColumnName("DokVorsteuerBetragOW");
        builder.Property(q => q.VorsteuerBetragHW)
            .HasColumnName("DokVorsteuerBetragHW");
        builder.Property(q => q.VorsteuerProzent)
            .HasColumnName("DokVorsteuerProzent");
        builder.Property(q => q.TypEURechnung)
            .HasColumnName("DokTypEURechnung");
        // Variable width up to 200; unlike VersArtID it is free text, not a reference.
        builder.Property(q => q.VersArtText)
            .HasColumnName("DokVersArtText")
            .HasColumnType("Varchar2")
            .HasMaxLength(200);
        // StGrpID and RTStGrpID are independent Char(14) columns without relationships in this
        // method.
        builder.Property(q => q.StGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.RTStGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The two Zuschlag amounts each have an OW and an HW column, four columns in total.
        builder.Property(q => q.Zuschlag1BetragOW)
            .HasColumnName("DokZuschlag1BetragOW");
        builder.Property(q => q.Zuschlag2BetragOW)
            .HasColumnName("DokZuschlag2BetragOW");
        builder.Property(q => q.Zuschlag1BetragHW)
            .HasColumnName("DokZuschlag1BetragHW");
        builder.Property(q => q.Zuschlag2BetragHW)
            .HasColumnName("DokZuschlag2BetragHW");
        builder.Property(q => q.PlanMengen)
            .HasColumnName("DokPlanMengen");
        builder.Property(q => q.LiefTermTypID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ExportiertDatum)
            .HasColumnName("DokExportiertDatum");
        // Third delivery-condition set. Besides OW values it has FW3 amounts, a currency
        // WaehrIDLiefBed3 linked to Waehrungen, and its own KursDivi/KursMulti columns, so it can
        // carry a different currency from the document.
        builder.Property(q => q.LiefBedID3)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LiefBedWertOW3)
            .HasColumnName("DokLiefBedWertOW3");
        builder.Property(q => q.LiefBedAnzahlKM3)
            .HasColumnName("DokLiefBedAnzahlKM3");
        builder.Property(q => q.LiefBedAnzahlFahrtZeit3)
            .HasColumnName("DokLiefBedAnzahlFahrtZeit3");
        builder.Property(q => q.LieferSpesenOW3)
            .HasColumnName("DokLieferSpesenOW3");
        builder.Property(q => q.LieferSpesenHW3)
            .HasColumnName("DokLieferSpesenHW3");
        // GruppenVertrID backs the Vertreter_GruppenVertrID navigation. The Provision columns that
        // follow are plain renamed amounts and percentages.
        builder.Property(q => q.GruppenVertrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ProvisionBetragKGOW)
            .HasColumnName("DokProvisionBetragKGOW");
        builder.Property(q => q.ProvisionBetragPauschalOW)
            .HasColumnName("DokProvisionBetragPauschalOW");
        builder.Property(q => q.ProvisionProzent)
            .HasColumnName("DokProvisionProzent");
        builder.Property(q => q.ProvisionProzentGruppenVert)
            .HasColumnName("DokProvisionProzentGruppenVert");
        builder.Property(q => q.FraTrackingNummer)
            .HasColumnName("DokFraTrackingNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        builder.Property(q => q.WaehrIDLiefBed3)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.KursDiviLiefBed3)
            .HasColumnName("DokKursDiviLiefBed3");
        builder.Property(q => q.KursMultiLiefBed3)
            .HasColumnName("DokKursMultiLiefBed3");
        builder.Property(q => q.LieferSpesenFW3)
            .HasColumnName("DokLieferSpesenFW3");
        builder.Property(q => q.LiefBedWertFW3)
            .HasColumnName("DokLiefBedWertFW3");
        builder.Property(q => q.MwStAufschubTyp)
            .HasColumnName("DokMwStAufschubTyp");
        builder.Property(q => q.PreisAktionAusschluss)
            .HasColumnName("DokPreisAktionAusschluss");
        // StornoEKKoeID backs a Kostenebenen navigation, and StornoEKKontoID, three lines down,
        // backs a Konten navigation.
        builder.Property(q => q.StornoEKKoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.GutscheinBetragOW)
            .HasColumnName("DokGutscheinBetragOW");
        builder.Property(q => q.GutscheinBetragHW)
            .HasColumnName("DokGutscheinBetragHW");
        builder.Property(q => q.StornoEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // Of the four Zahlung...ID columns, ZahlungKoeID and ZahlungZktrID back navigations below,
        // while ZahlungKoaID and ZahlungVtsID are plain columns in this method.
        builder.Property(q => q.ZahlungKoaID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZahlungKoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZahlungVtsID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ZahlungZktrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.EVDatum)
            .HasColumnName("DokEVDatum");
        builder.Property(q => q.PSPDetID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // CIG and CUP are both Varchar2(20), so a value longer than 20 characters is rejected by
        // the database on save.
        builder.Property(q => q.CIG)
            .HasColumnName("DokCIG")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);
        builder.Property(q => q.CUP)
            .HasColumnName("DokCUP")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);
        builder.Property(q => q.LieferavisDatumZeit)
            .HasColumnName("DokLieferavisDatumZeit");
        builder.Property(q => q.LieferavisAmDatumZeit)
            .HasColumnName("DokLieferavisAmDatumZeit");
        builder.Property(q => q.BnkGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DatumMitteilungVorfinanz)
            .HasColumnName("DokDatumMitteilungVorfinanz");
        builder.Property(q => q.VertrKontaktID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The archive barcode (30) and token (50) widths are reused by the MwStIntegr pair and by
        // TokenArchivierungER further down.
        builder.Property(q => q.BarcodeArchivierung)
            .HasColumnName("DokBarcodeArchivierung")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);
        builder.Property(q => q.TokenArchivierung)
            .HasColumnName("DokTokenArchivierung")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(q => q.ExportiertDatumZeit)
            .HasColumnName("DokExportiertDatumZeit");
        builder.Property(q => q.ArchiviertDatumZeit)
            .HasColumnName("DokArchiviertDatumZeit");
        builder.Property(q => q.ManuelleArchivierung)
            .HasColumnName("DokManuelleArchivierung");
        // VertrID2 is the third link to Vertreter; BnkAltID next to it has none in this method.
        builder.Property(q => q.VertrID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BnkAltID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // The Inkl amounts are stored columns of their own; this mapping does not derive them from
        // the matching non-Inkl amounts.
        builder.Property(q => q.LiefBedWertInklOW)
            .HasColumnName("DokLiefBedWertInklOW");
        builder.Property(q => q.LiefBedWertInklOW2)
            .HasColumnName("DokLiefBedWertInklOW2");
        builder.Property(q => q.LiefBedWertInklOW3)
            .HasColumnName("DokLiefBedWertInklOW3");
        builder.Property(q => q.VerpackSpesenInklOW)
            .HasColumnName("DokVerpackSpesenInklOW");
        builder.Property(q => q.LieferSpesenInklOW)
            .HasColumnName("DokLieferSpesenInklOW");
        builder.Property(q => q.LieferSpesenInklFW3)
            .HasColumnName("DokLieferSpesenInklFW3");
        builder.Property(q => q.BankSpesenInklOW)
            .HasColumnName("DokBankSpesenInklOW");
        builder.Property(q => q.LiefBedWertInklFW3)
            .HasColumnName("DokLiefBedWertInklFW3");
        builder.Property(q => q.RechnRabattBetragInklOW)
            .HasColumnName("DokRechnRabattBetragInklOW");
        builder.Property(q => q.RechnRabattBetragInklHW)
            .HasColumnName("DokRechnRabattBetragInklHW");
        // DokKunHRCHKUNID1 through DokKunHRCHKUNID10 are ten Char(14) columns. Each is the foreign
        // key of its own Kunden navigation below. KunHRCHNUMEBENEN is mapped separately as a
        // renamed column.
        builder.Property(q => q.DokKunHRCHKUNID1)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID3)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID4)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID5)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID6)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID7)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID8)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID9)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunHRCHKUNID10)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.KunHRCHNUMEBENEN)
            .HasColumnName("DokKunHRCHNUMEBENEN");
        // TipoDocumento and CondizioniPagamento both allow at most four characters.
        builder.Property(q => q.TipoDocumento)
            .HasColumnName("DokTipoDocumento")
            .HasColumnType("Varchar2")
            .HasMaxLength(4);
        builder.Property(q => q.NumeroBollo)
            .HasColumnName("DokNumeroBollo")
            .HasColumnType("Varchar2")
            .HasMaxLength(14);
        // RUP, DEC and KodeAusschr share a width of 50.
        builder.Property(q => q.RUP)
            .HasColumnName("DokRUP")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(q => q.DEC)
            .HasColumnName("DokDEC")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(q => q.KodeAusschr)
            .HasColumnName("DokKodeAusschr")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        // 500 characters, the same width as LegDocIdPdV further down.
        builder.Property(q => q.FraTrackingAufruf)
            .HasColumnName("DokFraTrackingAufruf")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
        builder.Property(q => q.CondizioniPagamento)
            .HasColumnName("DokCondizioniPagamento")
            .HasColumnType("Varchar2")
            .HasMaxLength(4);
        builder.Property(q => q.MwstSplitPayment)
            .HasColumnName("DokMwstSplitPayment");
        // PreisSchlIDMontage has no relationship here. DokKunIDSammelLief and
        // DokVkLfsIDSammelLief, which follow it, keep their prefixed property names as column
        // names and back navigations below.
        builder.Property(q => q.PreisSchlIDMontage)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokKunIDSammelLief)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.DokVkLfsIDSammelLief)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.SucheCodiceDestinario)
            .HasColumnName("DokSucheCodiceDestinario");
        // Varchar2(7): an eight-character value is rejected by the database on save; shorter
        // values are stored unpadded.
        builder.Property(q => q.CodiceDestinario)
            .HasColumnName("DokCodiceDestinario")
            .HasColumnType("Varchar2")
            .HasMaxLength(7);
        builder.Property(q => q.RifAmministrazione)
            .HasColumnName("DokRifAmministrazione")
            .HasColumnType("Varchar2")
            .HasMaxLength(20);
        // Two stamp-expense amounts for OW and HW plus a separate Manuell column.
        builder.Property(q => q.StempelspesenFatturaPAOW)
            .HasColumnName("DokStempelspesenFatturaPAOW");
        builder.Property(q => q.StempelspesenFatturaPAHW)
            .HasColumnName("DokStempelspesenFatturaPAHW");
        builder.Property(q => q.StempelspesenManuell)
            .HasColumnName("DokStempelspesenManuell");
        // The LegDoc columns use three different widths: 500 for LegDocIdPdV, Char(14) for
        // LegDocBenId and 15 for LegDocIDDoc further down.
        builder.Property(q => q.LegDocIdPdV)
            .HasColumnName("DokLegDocIdPdV")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);
        builder.Property(q => q.LegDocBenId)
            .HasColumnName("DokLegDocBenId")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LegDocArchDatum)
            .HasColumnName("DokLegDocArchDatum");
        // OvVertrID and OvBeschlussID are Char(14) without relationships, so OvVertrID is not
        // linked to Vertreter here.
        builder.Property(q => q.OvVertrID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.OvBeschlussID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.ProtokollierungTyp)
            .HasColumnName("DokProtokollierungTyp");
        builder.Property(q => q.ProtokollierungDatum)
            .HasColumnName("DokProtokollierungDatum");
        // Varchar2(100), the only column of that width in this file.
        builder.Property(q => q.ProtokollierungNummer)
            .HasColumnName("DokProtokollierungNummer")
            .HasColumnType("Varchar2")
            .HasMaxLength(100);
        builder.Property(q => q.LeergutJeZeile)
            .HasColumnName("DokLeergutJeZeile");
        builder.Property(q => q.MwStWiederVerkaeufer)
            .HasColumnName("DokMwStWiederVerkaeufer");
        // KunExporteurID backs the KundenExporteurDaten navigation; LiefExporteurID has no
        // relationship in this method.
        builder.Property(q => q.KunExporteurID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.LiefExporteurID)
            .HasColumnType("Char")
            .HasMaxLength(14);
        // PrjID2 and GrafikId keep their property names as column names, including the lowercase d
        // in GrafikId.
        builder.Property(q => q.PrjID2)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.GrafikId)
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.MwStRundungOW)
            .HasColumnName("DokMwStRundungOW");
        builder.Property(q => q.MwStRundungHW)
            .HasColumnName("DokMwStRundungHW");
        // DocumentKind and DocumentProperty allow at most five characters each.
        builder.Property(q => q.DocumentKind)
            .HasColumnName("DokDocumentKind")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);
        builder.Property(q => q.DocumentProperty)
            .HasColumnName("DokDocumentProperty")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);
        builder.Property(q => q.ZahlDatum)
            .HasColumnName("DokZahlDatum");
        builder.Property(q => q.TokenArchivierungER)
            .HasColumnName("DokTokenArchivierungER")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(q => q.AppInfoText)
            .HasColumnName("DokAppInfoText")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        builder.Property(q => q.LegDocIDDoc)
            .HasColumnName("DokLegDocIDDoc")
            .HasColumnType("Varchar2")
            .HasMaxLength(15);
        // The three FraZone columns are numbered like the delivery-condition sets: no suffix for
        // the first, then 2 and 3.
        builder.Property(q => q.LiefBedFraZone)
            .HasColumnName("DokLiefBedFraZone");
        builder.Property(q => q.LiefBedFraZone2)
            .HasColumnName("DokLiefBedFraZone2");
        builder.Property(q => q.LiefBedFraZone3)
            .HasColumnName("DokLiefBedFraZone3");
        // The column name uses a lowercase x, while the property name starts with an uppercase X.
        // A rename must keep the column name exactly as given here.
        builder.Property(q => q.XRecInvoiceType)
            .HasColumnName("DokxRecInvoiceType");
        // WrkFlowID gets an explicit Dok-prefixed column in Char(14) and has no relationship in
        // this method.
        builder.Property(q => q.WrkFlowID)
            .HasColumnName("DokWrkFlowID")
            .HasColumnType("Char")
            .HasMaxLength(14);
        builder.Property(q => q.BemerkungFreigabeLiefRec)
            .HasColumnName("DokBemerkungFreigabeLiefRec")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);
        // The MwStIntegr barcode and token reuse the widths 30 and 50 of the archive pair above.
        builder.Property(q => q.BarcodeArchivMwStIntegr)
            .HasColumnName("DokBarcodeArchivMwStIntegr")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);
        builder.Property(q => q.TokenArchiviertMwStIntegr)
            .HasColumnName("DokTokenArchiviertMwStIntegr")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);
        builder.Property(q => q.ExportDatumZeitMwStIntegr)
            .HasColumnName("DokExportDatumZeitMwStIntegr");
        builder.Property(q => q.ArchivDatumZeitMwStIntegr)
            .HasColumnName("DokArchivDatumZeitMwStIntegr");
        builder.Property(q => q.RechnRundungOW)
            .HasColumnName("DokRechnRundungOW");
        builder.Property(q => q.RechnRundungHW)
            .HasColumnName("DokRechnRundungHW");
        // DiamantKey allows at most ten characters; DiamantTransferAm is a renamed column with its
        // type left to the provider default.
        builder.Property(q => q.DiamantKey)
            .HasColumnName("DokDiamantKey")
            .HasColumnType("Varchar2")
            .HasMaxLength(10);
        builder.Property(q => q.DiamantTransferAm)
            .HasColumnName("DokDiamantTransferAm");

        // Each HasOne/WithMany() pair is one-directional: the principal gets no collection of
        // documents. The explicit HasForeignKey is required because several navigations share a
        // principal type. Without it, EF Core would fall back to shadow foreign keys instead of
        // these columns. Delete behavior follows EF Core defaults, which depend on whether the
        // foreign-key property is nullable.
        builder.HasOne(q => q.Konten)
            .WithMany()
            .HasForeignKey(q => q.KontoID);
        // First of thirteen links to Kunden in this method.
        builder.HasOne(q => q.Kunden)
            .WithMany()
            .HasForeignKey(q => q.KunID);
        // Second Kunden link; bound to KunRechnTraegerID so it never shares a column with the
        // Kunden navigation above.
        builder.HasOne(q => q.Kunden_KunRechnTraegerID)
            .WithMany()
            .HasForeignKey(q => q.KunRechnTraegerID);
        // KzusAdrID and ProjektKZusAdrID each link to KundenZusatzAdressen through their own
        // navigation.
        builder.HasOne(q => q.KundenZusatzAdressen)
            .WithMany()
            .HasForeignKey(q => q.KzusAdrID);
        builder.HasOne(q => q.KundenZusatzAdressen_ProjektKZusAdrID)
            .WithMany()
            .HasForeignKey(q => q.ProjektKZusAdrID);
        // First of three Waehrungen links: WaehrID here, then HauptWaehrID and WaehrIDLiefBed3.
        builder.HasOne(q => q.Waehrungen)
            .WithMany()
            .HasForeignKey(q => q.WaehrID);
        builder.HasOne(q => q.Waehrungen_HauptWaehrID)
            .WithMany()
            .HasForeignKey(q => q.HauptWaehrID);
        // Only ZArtID is linked; ZArtAbDatum stays a plain date column.
        builder.HasOne(q => q.Zahlungsarten_ZArtID)
            .WithMany()
            .HasForeignKey(q => q.ZArtID);
        builder.HasOne(q => q.DokumenteZustaende)
            .WithMany()
            .HasForeignKey(q => q.DokZustandID);
        builder.HasOne(q => q.DokumenteGruppen)
            .WithMany()
            .HasForeignKey(q => q.DokGruppeID);
        builder.HasOne(q => q.LagerSchablonen)
            .WithMany()
            .HasForeignKey(q => q.LagerSchabID);
        builder.HasOne(q => q.VKTransportgruende)
            .WithMany()
            .HasForeignKey(q => q.VKTransportID);
        // First of five MwStKodes links. The four that follow use the SpesenMwStID columns and
        // each has its own suffixed navigation.
        builder.HasOne(q => q.MwStKodes)
            .WithMany()
            .HasForeignKey(q => q.MwStID);
        builder.HasOne(q => q.MwStKodes_StempelSpesenMwStID)
            .WithMany()
            .HasForeignKey(q => q.StempelSpesenMwStID);
        builder.HasOne(q => q.MwStKodes_BankSpesenMwStID)
            .WithMany()
            .HasForeignKey(q => q.BankSpesenMwStID);
        builder.HasOne(q => q.MwStKodes_VerpackSpesenMwStID)
            .WithMany()
            .HasForeignKey(q => q.VerpackSpesenMwStID);
        builder.HasOne(q => q.MwStKodes_LieferSpesenMwStID)
            .WithMany()
            .HasForeignKey(q => q.LieferSpesenMwStID);
        // First of three Vertreter links: VertrID here, then GruppenVertrID and VertrID2.
        builder.HasOne(q => q.Vertreter)
            .WithMany()
            .HasForeignKey(q => q.VertrID);
        // Second Konten link after KontoID; StornoEKKontoID adds a third.
        builder.HasOne(q => q.Konten_ZahlungKontoID)
            .WithMany()
            .HasForeignKey(q => q.ZahlungKontoID);
        builder.HasOne(q => q.Mitarbeiter)
            .WithMany()
            .HasForeignKey(q => q.MitArbID);
        // The only Register link, bound to the Dok-prefixed property DokEKVKRegID.
        builder.HasOne(q => q.Register_DokEKVKRegID)
            .WithMany()
            .HasForeignKey(q => q.DokEKVKRegID);
        builder.HasOne(q => q.Vertreter_GruppenVertrID)
            .WithMany()
            .HasForeignKey(q => q.GruppenVertrID);
        builder.HasOne(q => q.Waehrungen_WaehrIDLiefBed3)
            .WithMany()
            .HasForeignKey(q => q.WaehrIDLiefBed3);
        // StornoEKKoeID and ZahlungKoeID are two separate links to Kostenebenen.
        builder.HasOne(q => q.Kostenebenen_StornoEKKoeID)
            .WithMany()
            .HasForeignKey(q => q.StornoEKKoeID);
        builder.HasOne(q => q.Konten_StornoEKKontoID)
            .WithMany()
            .HasForeignKey(q => q.StornoEKKontoID);
        builder.HasOne(q => q.Kostenebenen_ZahlungKoeID)
            .WithMany()
            .HasForeignKey(q => q.ZahlungKoeID);
        // The only link to Zusatzkostentraeger.
        builder.HasOne(q => q.Zusatzkostentraeger_ZahlungZktrID)
            .WithMany()
            .HasForeignKey(q => q.ZahlungZktrID);
        builder.HasOne(q => q.Vertreter_VertrID2)
            .WithMany()
            .HasForeignKey(q => q.VertrID2);
        // Ten links follow, one per DokKunHRCHKUNID column, each to its own numbered Kunden
        // navigation. Adding an eleventh column needs a new property, a new column mapping above
        // and a new link here.
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID1)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID1);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID2)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID2);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID3)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID3);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID4)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID4);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID5)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID5);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID6)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID6);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID7)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID7);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID8)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID8);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID9)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID9);
        builder.HasOne(q => q.Kunden_DokKunHRCHKUNID10)
            .WithMany()
            .HasForeignKey(q => q.DokKunHRCHKUNID10);
        // Thirteenth Kunden link, bound to DokKunIDSammelLief.
        builder.HasOne(q => q.Kunden_DokKunIDSammelLief)
            .WithMany()
            .HasForeignKey(q => q.DokKunIDSammelLief);
        // The only link to VKLieferscheine, through DokVkLfsIDSammelLief.
        builder.HasOne(q => q.VKLieferscheine_DokVkLfsIDSammelLief)
            .WithMany()
            .HasForeignKey(q => q.DokVkLfsIDSammelLief);
        // The last link; KunExporteurID points to KundenExporteurDaten, while LiefExporteurID
        // stays unlinked.
        builder.HasOne(q => q.KundenExporteurDaten)
            .WithMany()
            .HasForeignKey(q => q.KunExporteurID);
    }
}
