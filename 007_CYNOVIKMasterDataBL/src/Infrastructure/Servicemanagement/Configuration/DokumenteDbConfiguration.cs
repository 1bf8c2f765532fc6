/*
 * Maps the DokumenteDb entity onto the DOKUMENTE table for Entity Framework Core. Its single
 * Configure method sets the table name and the primary key with its value generator. It gives each
 * listed property a column name, store type and length, and marks one concurrency token. It then
 * declares the many-to-one relationships from a document to other entities. EF Core runs Configure
 * while it builds the model, so this mapping applies to every query, insert and update of a
 * document row. A property without HasColumnName maps by convention to a column of the same name,
 * which is why the unprefixed ID columns keep their bare names while most value columns get a Dok
 * prefix.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so a context can apply it through ApplyConfiguration or
    /// assembly scanning. The class has no fields, so one instance can configure any number of
    /// models in the same way.
    /// </summary>
    public class DokumenteDbConfiguration : IEntityTypeConfiguration<DokumenteDb>
    {
        /// <summary>
        /// Every call on this builder adds to the one DokumenteDb entity type in the model.
        /// Configuring the same property facet a second time would replace the earlier setting
        /// rather than add another column.
        /// </summary>
        public void Configure(EntityTypeBuilder<DokumenteDb> builder)
        {
            // Fixes the table name instead of letting EF Core derive it from the DbSet or class
            // name, so renaming the entity class leaves the table name unchanged.
            builder.ToTable("DOKUMENTE");
            // ID is the only key. EF Core identifies tracked documents by it, so attaching two
            // different instances with the same ID to one context fails.
            builder.HasKey(q => q.ID);
            // The key is stored in column DokID as fixed-width Char(14). EF Core runs the imported
            // RadixNewIdValueGenerator when a new document is added while ID still holds its
            // default value, and keeps an ID the caller set before adding. Char pads to its full
            // width, so a key shorter than 14 characters would come back with trailing blanks.
            builder.Property(q => q.ID).HasColumnName("DokID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>(); // ID
            // FirmaID has no HasColumnName, so its column is FirmaID by convention. It is only 3
            // characters wide. HasMaxLength describes the column and does not shorten a longer
            // string, so such a value is left for the database to refuse on save.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3); // FirmaID
            // Datum is the first of many properties whose column is the property name with a Dok
            // prefix. No column type is given, so the provider chooses the store type from the
            // property's CLR type.
            builder.Property(q => q.Datum).HasColumnName("DokDatum"); // Datum
            // Nummer is Char(25), so shorter values are blank-padded to the full width. For
            // example, a 10-character number is held as those 10 characters followed by 15 spaces.
            builder.Property(q => q.Nummer).HasColumnName("DokNummer").HasColumnType("Char").HasMaxLength(25); // Nummer
            // KontoID and most of the following ID columns keep their property name and share the
            // key's Char(14) width. Only the IDs named in the relationship block at the end get a
            // navigation. For the others, such as KontoID, this method maps a plain column and no
            // relationship.
            builder.Property(q => q.KontoID).HasColumnType("Char").HasMaxLength(14); // KontoID
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14); // LiefID
            builder.Property(q => q.LiefRechnTraegerID).HasColumnType("Char").HasMaxLength(14); // LiefRechnTraegerID
            builder.Property(q => q.LzusAdrID).HasColumnType("Char").HasMaxLength(14); // LzusAdrID
            builder.Property(q => q.ProjektLZusAdrID).HasColumnType("Char").HasMaxLength(14); // ProjektLZusAdrID
            // KunID is the foreign key of the Kunden navigation. KunRechnTraegerID on the next
            // line points to the same principal type through its own navigation.
            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14); // KunID
            builder.Property(q => q.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14); // KunRechnTraegerID
            // KzusAdrID and ProjektKZusAdrID both reference KundenZusatzAdressen, each through its
            // own navigation in the relationship block.
            builder.Property(q => q.KzusAdrID).HasColumnType("Char").HasMaxLength(14); // KzusAdrID
            builder.Property(q => q.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14); // ProjektKZusAdrID
            // WaehrID, HauptWaehrID and, further down, WaehrIDLiefBed3 all reference Waehrungen.
            // Each one has its own navigation.
            builder.Property(q => q.WaehrID).HasColumnType("Char").HasMaxLength(14); // WaehrID
            // KursDivi and KursMulti get only a column name. Their store type, precision and scale
            // follow the provider default for their CLR type.
            builder.Property(q => q.KursDivi).HasColumnName("DokKursDivi"); // KursDivi
            builder.Property(q => q.KursMulti).HasColumnName("DokKursMulti"); // KursMulti
            builder.Property(q => q.HauptWaehrID).HasColumnType("Char").HasMaxLength(14); // HauptWaehrID
            builder.Property(q => q.BuchSchabID).HasColumnType("Char").HasMaxLength(14); // BuchSchabID
            builder.Property(q => q.PreisSchlID).HasColumnType("Char").HasMaxLength(14); // PreisSchlID
            // Like Datum, these value columns receive only the Dok prefix and no explicit type. A
            // change to the CLR type of such a property changes the mapped store type with it.
            builder.Property(q => q.PreisEingabeInkl).HasColumnName("DokPreisEingabeInkl"); // PreisEingabeInkl
            builder.Property(q => q.ZArtID).HasColumnType("Char").HasMaxLength(14); // ZArtID
            builder.Property(q => q.ZArtAbDatum).HasColumnName("DokZArtAbDatum"); // ZArtAbDatum
            builder.Property(q => q.MwStAufschub).HasColumnName("DokMwStAufschub"); // MwStAufschub
            // DokZustandID and DokGruppeID already begin with Dok, so the naming convention yields
            // exactly those column names without a HasColumnName call.
            builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14); // DokZustandID
            builder.Property(q => q.DokGruppeID).HasColumnType("Char").HasMaxLength(14); // DokGruppeID
            // DepotID is the foreign key of the Depots navigation, and GegenDepotID two lines down
            // is the foreign key of a second navigation to the same type.
            builder.Property(q => q.DepotID).HasColumnType("Char").HasMaxLength(14); // DepotID
            // Stellplatz is Varchar2(20). Unlike the Char columns it is variable-length, so stored
            // values keep no trailing padding.
            builder.Property(q => q.Stellplatz).HasColumnName("DokStellplatz").HasColumnType("Varchar2").HasMaxLength(20); // Stellplatz
            builder.Property(q => q.GegenDepotID).HasColumnType("Char").HasMaxLength(14); // GegenDepotID
            builder.Property(q => q.GegenStellplatz).HasColumnName("DokGegenStellplatz").HasColumnType("Varchar2").HasMaxLength(20); // GegenStellplatz
            builder.Property(q => q.LagerSchabID).HasColumnType("Char").HasMaxLength(14); // LagerSchabID
            builder.Property(q => q.VKTransportID).HasColumnType("Char").HasMaxLength(14); // VKTransportID
            builder.Property(q => q.EKTransportID).HasColumnType("Char").HasMaxLength(14); // EKTransportID
            builder.Property(q => q.MwStBerechnung).HasColumnName("DokMwStBerechnung"); // MwStBerechnung
            // The five MwSt ID columns from here to LieferSpesenMwStID are plain Char(14) columns.
            // This method declares no relationship for any of them.
            builder.Property(q => q.MwStID).HasColumnType("Char").HasMaxLength(14); // MwStID
            builder.Property(q => q.StempelSpesenMwStID).HasColumnType("Char").HasMaxLength(14); // StempelSpesenMwStID
            builder.Property(q => q.BankSpesenMwStID).HasColumnType("Char").HasMaxLength(14); // BankSpesenMwStID
            builder.Property(q => q.VerpackSpesenMwStID).HasColumnType("Char").HasMaxLength(14); // VerpackSpesenMwStID
            builder.Property(q => q.LieferSpesenMwStID).HasColumnType("Char").HasMaxLength(14); // LieferSpesenMwStID
            // RechnungsRabattTyp is followed by the five numbered columns RechnungsRabatt1 to
            // RechnungsRabatt5. Each number is a separate property and column, so a sixth would
            // need both a new property and a new mapping line.
            builder.Property(q => q.RechnungsRabattTyp).HasColumnName("DokRechnungsRabattTyp"); // RechnungsRabattTyp
            builder.Property(q => q.RechnungsRabatt1).HasColumnName("DokRechnungsRabatt1"); // RechnungsRabatt1
            builder.Property(q => q.RechnungsRabatt2).HasColumnName("DokRechnungsRabatt2"); // RechnungsRabatt2
            builder.Property(q => q.RechnungsRabatt3).HasColumnName("DokRechnungsRabatt3"); // RechnungsRabatt3
            builder.Property(q => q.RechnungsRabatt4).HasColumnName("DokRechnungsRabatt4"); // RechnungsRabatt4
            builder.Property(q => q.RechnungsRabatt5).HasColumnName("DokRechnungsRabatt5"); // RechnungsRabatt5
            // From here on many amounts come as an OW column and an HW column with the same stem.
            // Each pair is two independent columns, and this mapping does not keep one consistent
            // with the other.
            builder.Property(q => q.RechnungsRabattAbsOW).HasColumnName("DokRechnungsRabattAbsOW"); // RechnungsRabattAbsOW
            builder.Property(q => q.RechnungsRabattAbsHW).HasColumnName("DokRechnungsRabattAbsHW"); // RechnungsRabattAbsHW
            builder.Property(q => q.RechnungsRabattInklOW).HasColumnName("DokRechnungsRabattInklOW"); // RechnungsRabattInklOW
            builder.Property(q => q.RechnungsRabattInklHW).HasColumnName("DokRechnungsRabattInklHW"); // RechnungsRabattInklHW
            builder.Property(q => q.RechnungsRabattProzent).HasColumnName("DokRechnungsRabattProzent"); // RechnungsRabattProzent
            // VertrID has no navigation here, while VertrKontaktID further down is linked to
            // Kontakte.
            builder.Property(q => q.VertrID).HasColumnType("Char").HasMaxLength(14); // VertrID
            builder.Property(q => q.ZahlungsbetragOW).HasColumnName("DokZahlungsbetragOW"); // ZahlungsbetragOW
            builder.Property(q => q.ZahlungsbetragHW).HasColumnName("DokZahlungsbetragHW"); // ZahlungsbetragHW
            builder.Property(q => q.WarenbetragOW).HasColumnName("DokWarenbetragOW"); // WarenbetragOW
            builder.Property(q => q.WarenbetragInklOW).HasColumnName("DokWarenbetragInklOW"); // WarenbetragInklOW
            builder.Property(q => q.MwStGrundlageOW).HasColumnName("DokMwStGrundlageOW"); // MwStGrundlageOW
            builder.Property(q => q.MwStBetragOW).HasColumnName("DokMwStBetragOW"); // MwStBetragOW
            builder.Property(q => q.ZeilenRabattBetragOW).HasColumnName("DokZeilenRabattBetragOW"); // ZeilenRabattBetragOW
            builder.Property(q => q.RechnRabattBetragOW).HasColumnName("DokRechnRabattBetragOW"); // RechnRabattBetragOW
            builder.Property(q => q.WarenrabatteBetragOW).HasColumnName("DokWarenrabatteBetragOW"); // WarenrabatteBetragOW
            builder.Property(q => q.LizenzrechteBetragOW).HasColumnName("DokLizenzrechteBetragOW"); // LizenzrechteBetragOW
            builder.Property(q => q.WarenbetragHW).HasColumnName("DokWarenbetragHW"); // WarenbetragHW
            builder.Property(q => q.WarenbetragInklHW).HasColumnName("DokWarenbetragInklHW"); // WarenbetragInklHW
            builder.Property(q => q.MwStGrundlageHW).HasColumnName("DokMwStGrundlageHW"); // MwStGrundlageHW
            builder.Property(q => q.MwStBetragHW).HasColumnName("DokMwStBetragHW"); // MwStBetragHW
            builder.Property(q => q.ZeilenRabattBetragHW).HasColumnName("DokZeilenRabattBetragHW"); // ZeilenRabattBetragHW
            builder.Property(q => q.RechnRabattBetragHW).HasColumnName("DokRechnRabattBetragHW"); // RechnRabattBetragHW
            builder.Property(q => q.WarenrabatteBetragHW).HasColumnName("DokWarenrabatteBetragHW"); // WarenrabatteBetragHW
            builder.Property(q => q.LizenzrechteBetragHW).HasColumnName("DokLizenzrechteBetragHW"); // LizenzrechteBetragHW
            // The ProvGrundlage and ProvBetrag columns follow the same OW/HW pairing. Each side is
            // mapped by name only.
            builder.Property(q => q.ProvGrundlageAbzugOW).HasColumnName("DokProvGrundlageAbzugOW"); // ProvGrundlageAbzugOW
            builder.Property(q => q.ProvBetragAbsOW).HasColumnName("DokProvBetragAbsOW"); // ProvBetragAbsOW
            builder.Property(q => q.ProvGrundlageAbzugHW).HasColumnName("DokProvGrundlageAbzugHW"); // ProvGrundlageAbzugHW
            builder.Property(q => q.ProvBetragAbsHW).HasColumnName("DokProvBetragAbsHW"); // ProvBetragAbsHW
            builder.Property(q => q.ProvisionsListe).HasColumnName("DokProvisionsListe"); // ProvisionsListe
            // LiefBedID starts the first of three numbered groups of LiefBed columns. The second
            // group uses suffix 2 and the third uses suffix 3, and each group has its own
            // Dok-prefixed columns.
            builder.Property(q => q.LiefBedID).HasColumnType("Char").HasMaxLength(14); // LiefBedID
            // FraID1 and FraID2 carry their number in the property name. FraID3 is mapped further
            // down, after the audit columns, with the same Char(14) width.
            builder.Property(q => q.FraID1).HasColumnType("Char").HasMaxLength(14); // FraID1
            builder.Property(q => q.FraID2).HasColumnType("Char").HasMaxLength(14); // FraID2
            builder.Property(q => q.VersMittelID).HasColumnType("Char").HasMaxLength(14); // VersMittelID
            builder.Property(q => q.VersArtID).HasColumnType("Char").HasMaxLength(14); // VersArtID
            builder.Property(q => q.LiefBedWertOW).HasColumnName("DokLiefBedWertOW"); // LiefBedWertOW
            builder.Property(q => q.LiefBedAnzahlKM).HasColumnName("DokLiefBedAnzahlKM"); // LiefBedAnzahlKM
            builder.Property(q => q.LiefBedAnzahlFahrtZeit).HasColumnName("DokLiefBedAnzahlFahrtZeit"); // LiefBedAnzahlFahrtZeit
            // VerpackArt is Varchar2(4000). 4000 is the standard upper size of a Varchar2 column,
            // and the other 4000-long text columns here use the same limit.
            builder.Property(q => q.VerpackArt).HasColumnName("DokVerpackArt").HasColumnType("Varchar2").HasMaxLength(4000); // VerpackArt
            builder.Property(q => q.VerpackSpesenOW).HasColumnName("DokVerpackSpesenOW"); // VerpackSpesenOW
            builder.Property(q => q.LieferSpesenOW).HasColumnName("DokLieferSpesenOW"); // LieferSpesenOW
            builder.Property(q => q.BankSpesenOW).HasColumnName("DokBankSpesenOW"); // BankSpesenOW
            builder.Property(q => q.StempelSpesenOW).HasColumnName("DokStempelSpesenOW"); // StempelSpesenOW
            builder.Property(q => q.VerpackSpesenHW).HasColumnName("DokVerpackSpesenHW"); // VerpackSpesenHW
            builder.Property(q => q.LieferSpesenHW).HasColumnName("DokLieferSpesenHW"); // LieferSpesenHW
            builder.Property(q => q.BankSpesenHW).HasColumnName("DokBankSpesenHW"); // BankSpesenHW
            builder.Property(q => q.StempelSpesenHW).HasColumnName("DokStempelSpesenHW"); // StempelSpesenHW
            // AnzahlKolli, Gewicht and Volumen each have a counterpart with a Manuell suffix
            // further down. Each of them is its own column.
            builder.Property(q => q.AnzahlKolli).HasColumnName("DokAnzahlKolli"); // AnzahlKolli
            builder.Property(q => q.Gewicht).HasColumnName("DokGewicht"); // Gewicht
            builder.Property(q => q.Volumen).HasColumnName("DokVolumen"); // Volumen
            builder.Property(q => q.PflanzenPassNummer).HasColumnName("DokPflanzenPassNummer"); // PflanzenPassNummer
            builder.Property(q => q.Gedruckt).HasColumnName("DokGedruckt"); // Gedruckt
            builder.Property(q => q.GedrucktAutomatisch).HasColumnName("DokGedrucktAutomatisch"); // GedrucktAutomatisch
            builder.Property(q => q.GedrucktDatumZeit).HasColumnName("DokGedrucktDatumZeit"); // GedrucktDatumZeit
            // GedrucktUser uses an explicit Dok-prefixed name with Char(14). CreateUser and
            // UpdateUser below keep their bare property names by convention.
            builder.Property(q => q.GedrucktUser).HasColumnName("DokGedrucktUser").HasColumnType("Char").HasMaxLength(14); // GedrucktUser
            // Bemerkung, BemerkungFreigabeLiefRec and AppInfoText all use the 4000-long Varchar2
            // limit.
            builder.Property(q => q.Bemerkung).HasColumnName("DokBemerkung").HasColumnType("Varchar2").HasMaxLength(4000); // Bemerkung
            // EF Core puts the original UpdateCnt value into the WHERE clause of every UPDATE and
            // DELETE of a document. If no row matches, because another writer changed the counter
            // in between, SaveChanges throws DbUpdateConcurrencyException. This mapping only
            // compares the value and does not change it, so the check works only if the counter is
            // changed on each update.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken(); // UpdateCnt
            // CreateUser and UpdateUser have the same Char(14) width as the key columns. Nothing
            // in this mapping fills them.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14); // CreateUser
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14); // UpdateUser
            // FraID3 completes the FraID1 and FraID2 columns. Like them it has no navigation in
            // this method.
            builder.Property(q => q.FraID3).HasColumnType("Char").HasMaxLength(14); // FraID3
            // GewichtEinheit and VolumenEinheit are separate columns next to Gewicht and Volumen.
            // The mapping does not tie them together.
            builder.Property(q => q.GewichtEinheit).HasColumnName("DokGewichtEinheit"); // GewichtEinheit
            builder.Property(q => q.VolumenEinheit).HasColumnName("DokVolumenEinheit"); // VolumenEinheit
            builder.Property(q => q.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14); // PreisListeKlaID
            builder.Property(q => q.ZahlungKontoID).HasColumnType("Char").HasMaxLength(14); // ZahlungKontoID
            // The columns from OffPostAufloesen through Buchung all get a Dok prefix and no
            // explicit type, so each one's store type follows the property's CLR type.
            builder.Property(q => q.OffPostAufloesen).HasColumnName("DokOffPostAufloesen"); // OffPostAufloesen
            builder.Property(q => q.Lager).HasColumnName("DokLager"); // Lager
            builder.Property(q => q.Angebot).HasColumnName("DokAngebot"); // Angebot
            builder.Property(q => q.Auftrag).HasColumnName("DokAuftrag"); // Auftrag
            builder.Property(q => q.Ladeliste).HasColumnName("DokLadeliste"); // Ladeliste
            builder.Property(q => q.VKLieferschein).HasColumnName("DokVKLieferschein"); // VKLieferschein
            builder.Property(q => q.VKKassenbeleg).HasColumnName("DokVKKassenbeleg"); // VKKassenbeleg
            builder.Property(q => q.VKRechnung).HasColumnName("DokVKRechnung"); // VKRechnung
            builder.Property(q => q.Anfrage).HasColumnName("DokAnfrage"); // Anfrage
            builder.Property(q => q.Bestellung).HasColumnName("DokBestellung"); // Bestellung
            builder.Property(q => q.EKLieferschein).HasColumnName("DokEKLieferschein"); // EKLieferschein
            builder.Property(q => q.EKRechnung).HasColumnName("DokEKRechnung"); // EKRechnung
            builder.Property(q => q.Produktion).HasColumnName("DokProduktion"); // Produktion
            builder.Property(q => q.Arbeitsauftrag).HasColumnName("DokArbeitsauftrag"); // Arbeitsauftrag
            builder.Property(q => q.Buchung).HasColumnName("DokBuchung"); // Buchung
            // Kjahr is a fixed Char(8). Shorter values are padded with blanks to eight characters.
            builder.Property(q => q.Kjahr).HasColumnName("DokKjahr").HasColumnType("Char").HasMaxLength(8); // Kjahr
            // ArtikelEtiketten1 to ArtikelEtiketten3 are three separately numbered columns.
            builder.Property(q => q.ArtikelEtiketten1).HasColumnName("DokArtikelEtiketten1"); // ArtikelEtiketten1
            builder.Property(q => q.ArtikelEtiketten2).HasColumnName("DokArtikelEtiketten2"); // ArtikelEtiketten2
            builder.Property(q => q.ArtikelEtiketten3).HasColumnName("DokArtikelEtiketten3"); // ArtikelEtiketten3
            // KorrAdrID gets no navigation here. KontaktID on the next line is the foreign key of
            // the Kontakte navigation.
            builder.Property(q => q.KorrAdrID).HasColumnType("Char").HasMaxLength(14); // KorrAdrID
            builder.Property(q => q.KontaktID).HasColumnType("Char").HasMaxLength(14); // KontaktID
            builder.Property(q => q.AnlagenBuchhaltung).HasColumnName("DokAnlagenBuchhaltung"); // AnlagenBuchhaltung
            // PrjID and, further down, PrjID2 are plain columns. MitArbID on the next line is the
            // foreign key of the Mitarbeiter navigation.
            builder.Property(q => q.PrjID).HasColumnType("Char").HasMaxLength(14); // PrjID
            builder.Property(q => q.MitArbID).HasColumnType("Char").HasMaxLength(14); // MitArbID
            // KorrSprID has the same 3-character width as FirmaID but, unlike FirmaID, uses an
            // explicit Dok-prefixed column name.
            builder.Property(q => q.KorrSprID).HasColumnName("DokKorrSprID").HasColumnType("Char").HasMaxLength(3); // KorrSprID
            builder.Property(q => q.EKVKNummer).HasColumnName("DokEKVKNummer"); // EKVKNummer
            // EKVKNummerZusatz is Char(1) and holds exactly one character.
            builder.Property(q => q.EKVKNummerZusatz).HasColumnName("DokEKVKNummerZusatz").HasColumnType("Char").HasMaxLength(1); // EKVKNummerZusatz
            builder.Property(q => q.EKVKDokumentArt).HasColumnName("DokEKVKDokumentArt"); // EKVKDokumentArt
            // DokEKVKRegID keeps its own name by convention and is the foreign key of
            // Register_DokEKVKRegID. EKVKSchabID on the next line needs HasColumnName because its
            // property lacks the Dok prefix.
            builder.Property(q => q.DokEKVKRegID).HasColumnType("Char").HasMaxLength(14); // DokEKVKRegID
            builder.Property(q => q.EKVKSchabID).HasColumnName("DokEKVKSchabID").HasColumnType("Char").HasMaxLength(14); // EKVKSchabID
            // Ticket is a separate Dok-prefixed column. The Tickets navigation uses TckID as its
            // key, not this property.
            builder.Property(q => q.Ticket).HasColumnName("DokTicket"); // Ticket
            builder.Property(q => q.Aktivitaet).HasColumnName("DokAktivitaet"); // Aktivitaet
            builder.Property(q => q.Mod770).HasColumnName("DokMod770"); // Mod770
            // The Manuell columns and the four VolumenStueck to VolumenHoehe columns are each
            // stored on their own. This mapping derives none of them from another.
            builder.Property(q => q.AnzahlKolliManuell).HasColumnName("DokAnzahlKolliManuell"); // AnzahlKolliManuell
            builder.Property(q => q.GewichtManuell).HasColumnName("DokGewichtManuell"); // GewichtManuell
            builder.Property(q => q.VolumenManuell).HasColumnName("DokVolumenManuell"); // VolumenManuell
            builder.Property(q => q.VolumenStueck).HasColumnName("DokVolumenStueck"); // VolumenStueck
            builder.Property(q => q.VolumenLaenge).HasColumnName("DokVolumenLaenge"); // VolumenLaenge
            builder.Property(q => q.VolumenBreite).HasColumnName("DokVolumenBreite"); // VolumenBreite
            builder.Property(q => q.VolumenHoehe).HasColumnName("DokVolumenHoehe"); // VolumenHoehe
            builder.Property(q => q.KolliNummer).HasColumnName("DokKolliNummer"); // KolliNummer
            builder.Property(q => q.TckID).HasColumnType("Char").HasMaxLength(14); // TckID
            // The second LiefBed group repeats ID, value, kilometre and time columns with suffix
            // 2. LiefBedID2 has no navigation.
            builder.Property(q => q.LiefBedID2).HasColumnType("Char").HasMaxLength(14); // LiefBedID2
            builder.Property(q => q.LiefBedWertOW2).HasColumnName("DokLiefBedWertOW2"); // LiefBedWertOW2
            builder.Property(q => q.LiefBedAnzahlKM2).HasColumnName("DokLiefBedAnzahlKM2"); // LiefBedAnzahlKM2
            builder.Property(q => q.LiefBedAnzahlFahrtZeit2).HasColumnName("DokLiefBedAnzahlFahrtZeit2"); // LiefBedAnzahlFahrtZeit2
            builder.Property(q => q.LieferSpesenOW1).HasColumnName("DokLieferSpesenOW1"); // LieferSpesenOW1
            builder.Property(q => q.LieferSpesenOW2).HasColumnName("DokLieferSpesenOW2"); // LieferSpesenOW2
            // The Leergut columns are mapped by name only. KautionMwStID is a plain Char(14) ID
            // without a relationship.
            builder.Property(q => q.LeergueterBuchung).HasColumnName("DokLeergueterBuchung"); // LeergueterBuchung
            builder.Property(q => q.KautionMwStID).HasColumnType("Char").HasMaxLength(14); // KautionMwStID
            builder.Property(q => q.LeergutKautionOW).HasColumnName("DokLeergutKautionOW"); // LeergutKautionOW
            builder.Property(q => q.LeergutRueckgabeOW).HasColumnName("DokLeergutRueckgabeOW"); // LeergutRueckgabeOW
            builder.Property(q => q.LeergutKautionHW).HasColumnName("DokLeergutKautionHW"); // LeergutKautionHW
            builder.Property(q => q.LeergutRueckgabeHW).HasColumnName("DokLeergutRueckgabeHW"); // LeergutRueckgabeHW
            builder.Property(q => q.LeergutFuer).HasColumnName("DokLeergutFuer"); // LeergutFuer
            // The Vorsteuer columns follow the OW/HW pairing, and VorsteuerProzent stands alone.
            builder.Property(q => q.KondominiumVorsteuer).HasColumnName("DokKondominiumVorsteuer"); // KondominiumVorsteuer
            builder.Property(q => q.VorsteuerGrundlageOW).HasColumnName("DokVorsteuerGrundlageOW"); // VorsteuerGrundlageOW
            builder.Property(q => q.VorsteuerGrundlageHW).HasColumnName("DokVorsteuerGrundlageHW"); // VorsteuerGrundlageHW
            builder.Property(q => q.VorsteuerBetragOW).HasColumnName("DokVorsteuerBetragOW"); // VorsteuerBetragOW
            builder.Property(q => q.VorsteuerBetragHW).HasColumnName("DokVorsteuerBetragHW"); // VorsteuerBetragHW
            builder.Property(q => q.VorsteuerProzent).HasColumnName("DokVorsteuerProzent"); // VorsteuerProzent
            builder.Property(q => q.TypEURechnung).HasColumnName("DokTypEURechnung"); // TypEURechnung
            // VersArtText is Varchar2(200), while VersArtID above is a Char(14) ID column.
            builder.Property(q => q.VersArtText).HasColumnName("DokVersArtText").HasColumnType("Varchar2").HasMaxLength(200); // VersArtText
            // StGrpID and RTStGrpID are plain Char(14) columns without navigations.
            builder.Property(q => q.StGrpID).HasColumnType("Char").HasMaxLength(14); // StGrpID
            builder.Property(q => q.RTStGrpID).HasColumnType("Char").HasMaxLength(14); // RTStGrpID
            // Zuschlag1 and Zuschlag2 each have an OW and an HW column, four columns in all.
            builder.Property(q => q.Zuschlag1BetragOW).HasColumnName("DokZuschlag1BetragOW"); // Zuschlag1BetragOW
            builder.Property(q => q.Zuschlag2BetragOW).HasColumnName("DokZuschlag2BetragOW"); // Zuschlag2BetragOW
            builder.Property(q => q.Zuschlag1BetragHW).HasColumnName("DokZuschlag1BetragHW"); // Zuschlag1BetragHW
            builder.Property(q => q.Zuschlag2BetragHW).HasColumnName("DokZuschlag2BetragHW"); // Zuschlag2BetragHW
            builder.Property(q => q.PlanMengen).HasColumnName("DokPlanMengen"); // PlanMengen
            builder.Property(q => q.LiefTermTypID).HasColumnType("Char").HasMaxLength(14); // LiefTermTypID
            builder.Property(q => q.ExportiertDatum).HasColumnName("DokExportiertDatum"); // ExportiertDatum
            // The third LiefBed group starts here. WaehrIDLiefBed3 has its own navigation to
            // Waehrungen and its own KursDivi/KursMulti pair further down.
            builder.Property(q => q.LiefBedID3).HasColumnType("Char").HasMaxLength(14); // LiefBedID3
            builder.Property(q => q.LiefBedWertOW3).HasColumnName("DokLiefBedWertOW3"); // LiefBedWertOW3
            builder.Property(q => q.LiefBedAnzahlKM3).HasColumnName("DokLiefBedAnzahlKM3"); // LiefBedAnzahlKM3
            builder.Property(q => q.LiefBedAnzahlFahrtZeit3).HasColumnName("DokLiefBedAnzahlFahrtZeit3"); // LiefBedAnzahlFahrtZeit3
            builder.Property(q => q.LieferSpesenOW3).HasColumnName("DokLieferSpesenOW3"); // LieferSpesenOW3
            builder.Property(q => q.LieferSpesenHW3).HasColumnName("DokLieferSpesenHW3"); // LieferSpesenHW3
            // GruppenVertrID is a plain ID column. The Provision columns after it are mapped by
            // name only.
            builder.Property(q => q.GruppenVertrID).HasColumnType("Char").HasMaxLength(14); // GruppenVertrID
            builder.Property(q => q.ProvisionBetragKGOW).HasColumnName("DokProvisionBetragKGOW"); // ProvisionBetragKGOW
            builder.Property(q => q.ProvisionBetragPauschalOW).HasColumnName("DokProvisionBetragPauschalOW"); // ProvisionBetragPauschalOW
            builder.Property(q => q.ProvisionProzent).HasColumnName("DokProvisionProzent"); // ProvisionProzent
            builder.Property(q => q.ProvisionProzentGruppenVert).HasColumnName("DokProvisionProzentGruppenVert"); // ProvisionProzentGruppenVert
            // FraTrackingNummer uses the 4000-long Varchar2 limit. FraTrackingAufruf further down
            // is limited to 500.
            builder.Property(q => q.FraTrackingNummer).HasColumnName("DokFraTrackingNummer").HasColumnType("Varchar2").HasMaxLength(4000); // FraTrackingNummer
            builder.Property(q => q.WaehrIDLiefBed3).HasColumnType("Char").HasMaxLength(14); // WaehrIDLiefBed3
            builder.Property(q => q.KursDiviLiefBed3).HasColumnName("DokKursDiviLiefBed3"); // KursDiviLiefBed3
            builder.Property(q => q.KursMultiLiefBed3).HasColumnName("DokKursMultiLiefBed3"); // KursMultiLiefBed3
            // LieferSpesenFW3 and LiefBedWertFW3 use an FW suffix instead of OW or HW. They belong
            // to the third LiefBed group with its own currency columns.
            builder.Property(q => q.LieferSpesenFW3).HasColumnName("DokLieferSpesenFW3"); // LieferSpesenFW3
            builder.Property(q => q.LiefBedWertFW3).HasColumnName("DokLiefBedWertFW3"); // LiefBedWertFW3
            builder.Property(q => q.MwStAufschubTyp).HasColumnName("DokMwStAufschubTyp"); // MwStAufschubTyp
            builder.Property(q => q.PreisAktionAusschluss).HasColumnName("DokPreisAktionAusschluss"); // PreisAktionAusschluss
            // The Storno and Zahlung ID columns up to ZahlungZktrID are plain Char(14) columns
            // without navigations.
            builder.Property(q => q.StornoEKKoeID).HasColumnType("Char").HasMaxLength(14); // StornoEKKoeID
            builder.Property(q => q.GutscheinBetragOW).HasColumnName("DokGutscheinBetragOW"); // GutscheinBetragOW
            builder.Property(q => q.GutscheinBetragHW).HasColumnName("DokGutscheinBetragHW"); // GutscheinBetragHW
            builder.Property(q => q.StornoEKKontoID).HasColumnType("Char").HasMaxLength(14); // StornoEKKontoID
            builder.Property(q => q.ZahlungKoaID).HasColumnType("Char").HasMaxLength(14); // ZahlungKoaID
            builder.Property(q => q.ZahlungKoeID).HasColumnType("Char").HasMaxLength(14); // ZahlungKoeID
            builder.Property(q => q.ZahlungVtsID).HasColumnType("Char").HasMaxLength(14); // ZahlungVtsID
            builder.Property(q => q.ZahlungZktrID).HasColumnType("Char").HasMaxLength(14); // ZahlungZktrID
            builder.Property(q => q.EVDatum).HasColumnName("DokEVDatum"); // EVDatum
            builder.Property(q => q.PSPDetID).HasColumnType("Char").HasMaxLength(14); // PSPDetID
            // CIG and CUP are Varchar2(20) columns and keep no trailing padding.
            builder.Property(q => q.CIG).HasColumnName("DokCIG").HasColumnType("Varchar2").HasMaxLength(20); // CIG
            builder.Property(q => q.CUP).HasColumnName("DokCUP").HasColumnType("Varchar2").HasMaxLength(20); // CUP
            builder.Property(q => q.LieferavisDatumZeit).HasColumnName("DokLieferavisDatumZeit"); // LieferavisDatumZeit
            builder.Property(q => q.LieferavisAmDatumZeit).HasColumnName("DokLieferavisAmDatumZeit"); // LieferavisAmDatumZeit
            // BnkGrpID and, further down, BnkAltID are plain ID columns.
            builder.Property(q => q.BnkGrpID).HasColumnType("Char").HasMaxLength(14); // BnkGrpID
            builder.Property(q => q.DatumMitteilungVorfinanz).HasColumnName("DokDatumMitteilungVorfinanz"); // DatumMitteilungVorfinanz
            // VertrKontaktID is the second foreign key to Kontakte, next to KontaktID.
            builder.Property(q => q.VertrKontaktID).HasColumnType("Char").HasMaxLength(14); // VertrKontaktID
            // The archive barcode columns are 30 long and the token columns 50 long. The
            // MwStIntegr and ER variants further down use the same widths.
            builder.Property(q => q.BarcodeArchivierung).HasColumnName("DokBarcodeArchivierung").HasColumnType("Varchar2").HasMaxLength(30); // BarcodeArchivierung
            builder.Property(q => q.TokenArchivierung).HasColumnName("DokTokenArchivierung").HasColumnType("Varchar2").HasMaxLength(50); // TokenArchivierung
            builder.Property(q => q.ExportiertDatumZeit).HasColumnName("DokExportiertDatumZeit"); // ExportiertDatumZeit
            builder.Property(q => q.ArchiviertDatumZeit).HasColumnName("DokArchiviertDatumZeit"); // ArchiviertDatumZeit
            builder.Property(q => q.ManuelleArchivierung).HasColumnName("DokManuelleArchivierung"); // ManuelleArchivierung
            builder.Property(q => q.VertrID2).HasColumnType("Char").HasMaxLength(14); // VertrID2
            builder.Property(q => q.BnkAltID).HasColumnType("Char").HasMaxLength(14); // BnkAltID
            // The Inkl columns from here to RechnRabattBetragInklHW are each their own column next
            // to the corresponding columns without Inkl.
            builder.Property(q => q.LiefBedWertInklOW).HasColumnName("DokLiefBedWertInklOW"); // LiefBedWertInklOW
            builder.Property(q => q.LiefBedWertInklOW2).HasColumnName("DokLiefBedWertInklOW2"); // LiefBedWertInklOW2
            builder.Property(q => q.LiefBedWertInklOW3).HasColumnName("DokLiefBedWertInklOW3"); // LiefBedWertInklOW3
            builder.Property(q => q.VerpackSpesenInklOW).HasColumnName("DokVerpackSpesenInklOW"); // VerpackSpesenInklOW
            builder.Property(q => q.LieferSpesenInklOW).HasColumnName("DokLieferSpesenInklOW"); // LieferSpesenInklOW
            builder.Property(q => q.LieferSpesenInklFW3).HasColumnName("DokLieferSpesenInklFW3"); // LieferSpesenInklFW3
            builder.Property(q => q.BankSpesenInklOW).HasColumnName("DokBankSpesenInklOW"); // BankSpesenInklOW
            builder.Property(q => q.LiefBedWertInklFW3).HasColumnName("DokLiefBedWertInklFW3"); // LiefBedWertInklFW3
            builder.Property(q => q.RechnRabattBetragInklOW).HasColumnName("DokRechnRabattBetragInklOW"); // RechnRabattBetragInklOW
            builder.Property(q => q.RechnRabattBetragInklHW).HasColumnName("DokRechnRabattBetragInklHW"); // RechnRabattBetragInklHW
            // DokKunHRCHKUNID1 to DokKunHRCHKUNID10 are ten numbered ID columns. Each has its own
            // Kunden_ navigation in the relationship block.
            builder.Property(q => q.DokKunHRCHKUNID1).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID1
            builder.Property(q => q.DokKunHRCHKUNID2).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID2
            builder.Property(q => q.DokKunHRCHKUNID3).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID3
            builder.Property(q => q.DokKunHRCHKUNID4).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID4
            builder.Property(q => q.DokKunHRCHKUNID5).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID5
            builder.Property(q => q.DokKunHRCHKUNID6).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID6
            builder.Property(q => q.DokKunHRCHKUNID7).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID7
            builder.Property(q => q.DokKunHRCHKUNID8).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID8
            builder.Property(q => q.DokKunHRCHKUNID9).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID9
            builder.Property(q => q.DokKunHRCHKUNID10).HasColumnType("Char").HasMaxLength(14); // DokKunHRCHKUNID10
            // KunHRCHNUMEBENEN is mapped by name only. This mapping does not tie it to the ten
            // numbered columns above.
            builder.Property(q => q.KunHRCHNUMEBENEN).HasColumnName("DokKunHRCHNUMEBENEN"); // KunHRCHNUMEBENEN
            // The text columns from here to CondizioniPagamento are Varchar2 with the widths given
            // (4, 14, 50, 50, 50, 500 and 4), so they store no padding.
            builder.Property(q => q.TipoDocumento).HasColumnName("DokTipoDocumento").HasColumnType("Varchar2").HasMaxLength(4); // TipoDocumento
            builder.Property(q => q.NumeroBollo).HasColumnName("DokNumeroBollo").HasColumnType("Varchar2").HasMaxLength(14); // NumeroBollo
            builder.Property(q => q.RUP).HasColumnName("DokRUP").HasColumnType("Varchar2").HasMaxLength(50); // RUP
            builder.Property(q => q.DEC).HasColumnName("DokDEC").HasColumnType("Varchar2").HasMaxLength(50); // DEC
            builder.Property(q => q.KodeAusschr).HasColumnName("DokKodeAusschr").HasColumnType("Varchar2").HasMaxLength(50); // KodeAusschr
            builder.Property(q => q.FraTrackingAufruf).HasColumnName("DokFraTrackingAufruf").HasColumnType("Varchar2").HasMaxLength(500); // FraTrackingAufruf
            builder.Property(q => q.CondizioniPagamento).HasColumnName("DokCondizioniPagamento").HasColumnType("Varchar2").HasMaxLength(4); // CondizioniPagamento
            builder.Property(q => q.MwstSplitPayment).HasColumnName("DokMwstSplitPayment"); // MwstSplitPayment
            builder.Property(q => q.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14); // PreisSchlIDMontage
            // DokKunIDSammelLief is the foreign key of a Kunden navigation. DokVkLfsIDSammelLief
            // on the next line gets none.
            builder.Property(q => q.DokKunIDSammelLief).HasColumnType("Char").HasMaxLength(14); // DokKunIDSammelLief
            builder.Property(q => q.DokVkLfsIDSammelLief).HasColumnType("Char").HasMaxLength(14); // DokVkLfsIDSammelLief
            builder.Property(q => q.SucheCodiceDestinario).HasColumnName("DokSucheCodiceDestinario"); // SucheCodiceDestinario
            // CodiceDestinario is Varchar2(7). SucheCodiceDestinario above is a separate column
            // without an explicit type.
            builder.Property(q => q.CodiceDestinario).HasColumnName("DokCodiceDestinario").HasColumnType("Varchar2").HasMaxLength(7); // CodiceDestinario
            builder.Property(q => q.RifAmministrazione).HasColumnName("DokRifAmministrazione").HasColumnType("Varchar2").HasMaxLength(20); // RifAmministrazione
            builder.Property(q => q.StempelspesenFatturaPAOW).HasColumnName("DokStempelspesenFatturaPAOW"); // StempelspesenFatturaPAOW
            builder.Property(q => q.StempelspesenFatturaPAHW).HasColumnName("DokStempelspesenFatturaPAHW"); // StempelspesenFatturaPAHW
            builder.Property(q => q.StempelspesenManuell).HasColumnName("DokStempelspesenManuell"); // StempelspesenManuell
            // The LegDoc columns mix types: LegDocIdPdV is Varchar2(500), LegDocBenId is Char(14)
            // and LegDocIDDoc further down is Varchar2(15).
            builder.Property(q => q.LegDocIdPdV).HasColumnName("DokLegDocIdPdV").HasColumnType("Varchar2").HasMaxLength(500); // LegDocIdPdV
            builder.Property(q => q.LegDocBenId).HasColumnName("DokLegDocBenId").HasColumnType("Char").HasMaxLength(14); // LegDocBenId
            builder.Property(q => q.LegDocArchDatum).HasColumnName("DokLegDocArchDatum"); // LegDocArchDatum
            // OvVertrID and OvBeschlussID are plain Char(14) columns without navigations.
            builder.Property(q => q.OvVertrID).HasColumnType("Char").HasMaxLength(14); // OvVertrID
            builder.Property(q => q.OvBeschlussID).HasColumnType("Char").HasMaxLength(14); // OvBeschlussID
            // ProtokollierungNummer is text of up to 100 characters. Typ and Datum take their
            // store type from the property.
            builder.Property(q => q.ProtokollierungTyp).HasColumnName("DokProtokollierungTyp"); // ProtokollierungTyp
            builder.Property(q => q.ProtokollierungDatum).HasColumnName("DokProtokollierungDatum"); // ProtokollierungDatum
            builder.Property(q => q.ProtokollierungNummer).HasColumnName("DokProtokollierungNummer").HasColumnType("Varchar2").HasMaxLength(100); // ProtokollierungNummer
            builder.Property(q => q.LeergutJeZeile).HasColumnName("DokLeergutJeZeile"); // LeergutJeZeile
            builder.Property(q => q.MwStWiederVerkaeufer).HasColumnName("DokMwStWiederVerkaeufer"); // MwStWiederVerkaeufer
            // KunExporteurID, LiefExporteurID, PrjID2 and GrafikId are plain Char(14) columns
            // without relationships.
            builder.Property(q => q.KunExporteurID).HasColumnType("Char").HasMaxLength(14); // KunExporteurID
            builder.Property(q => q.LiefExporteurID).HasColumnType("Char").HasMaxLength(14); // LiefExporteurID
            builder.Property(q => q.PrjID2).HasColumnType("Char").HasMaxLength(14); // PrjID2
            builder.Property(q => q.GrafikId).HasColumnType("Char").HasMaxLength(14); // GrafikId
            builder.Property(q => q.MwStRundungOW).HasColumnName("DokMwStRundungOW"); // MwStRundungOW
            builder.Property(q => q.MwStRundungHW).HasColumnName("DokMwStRundungHW"); // MwStRundungHW
            // DocumentKind and DocumentProperty are both Varchar2(5).
            builder.Property(q => q.DocumentKind).HasColumnName("DokDocumentKind").HasColumnType("Varchar2").HasMaxLength(5); // DocumentKind
            builder.Property(q => q.DocumentProperty).HasColumnName("DokDocumentProperty").HasColumnType("Varchar2").HasMaxLength(5); // DocumentProperty
            builder.Property(q => q.ZahlDatum).HasColumnName("DokZahlDatum"); // ZahlDatum
            builder.Property(q => q.TokenArchivierungER).HasColumnName("DokTokenArchivierungER").HasColumnType("Varchar2").HasMaxLength(50); // TokenArchivierungER
            builder.Property(q => q.AppInfoText).HasColumnName("DokAppInfoText").HasColumnType("Varchar2").HasMaxLength(4000); // AppInfoText
            builder.Property(q => q.LegDocIDDoc).HasColumnName("DokLegDocIDDoc").HasColumnType("Varchar2").HasMaxLength(15); // LegDocIDDoc
            // LiefBedFraZone has no suffix, while the second and third zones carry suffixes 2 and
            // 3 to match the three LiefBed groups.
            builder.Property(q => q.LiefBedFraZone).HasColumnName("DokLiefBedFraZone"); // LiefBedFraZone
            builder.Property(q => q.LiefBedFraZone2).HasColumnName("DokLiefBedFraZone2"); // LiefBedFraZone2
            builder.Property(q => q.LiefBedFraZone3).HasColumnName("DokLiefBedFraZone3"); // LiefBedFraZone3
            // The column name is written with a lowercase x, so it differs in case from the
            // property name. The string is used exactly as given.
            builder.Property(q => q.XRecInvoiceType).HasColumnName("DokxRecInvoiceType"); // XRecInvoiceType
            // WrkFlowID uses an explicit Dok-prefixed column of Char(14) and has no navigation.
            builder.Property(q => q.WrkFlowID).HasColumnName("DokWrkFlowID").HasColumnType("Char").HasMaxLength(14); // WrkFlowID
            builder.Property(q => q.BemerkungFreigabeLiefRec).HasColumnName("DokBemerkungFreigabeLiefRec").HasColumnType("Varchar2").HasMaxLength(4000); // BemerkungFreigabeLiefRec
            builder.Property(q => q.BarcodeArchivMwStIntegr).HasColumnName("DokBarcodeArchivMwStIntegr").HasColumnType("Varchar2").HasMaxLength(30); // BarcodeArchivMwStIntegr
            builder.Property(q => q.TokenArchiviertMwStIntegr).HasColumnName("DokTokenArchiviertMwStIntegr").HasColumnType("Varchar2").HasMaxLength(50); // TokenArchiviertMwStIntegr
            builder.Property(q => q.ExportDatumZeitMwStIntegr).HasColumnName("DokExportDatumZeitMwStIntegr"); // ExportDatumZeitMwStIntegr
            builder.Property(q => q.ArchivDatumZeitMwStIntegr).HasColumnName("DokArchivDatumZeitMwStIntegr"); // ArchivDatumZeitMwStIntegr
            // RechnRundungOW and RechnRundungHW are a pair like MwStRundungOW and MwStRundungHW
            // above.
            builder.Property(q => q.RechnRundungOW).HasColumnName("DokRechnRundungOW"); // RechnRundungOW
            builder.Property(q => q.RechnRundungHW).HasColumnName("DokRechnRundungHW"); // RechnRundungHW
            // DiamantKey is Varchar2(10). DiamantTransferAm on the next line is the last property
            // mapping before the relationships.
            builder.Property(q => q.DiamantKey).HasColumnName("DokDiamantKey").HasColumnType("Varchar2").HasMaxLength(10); // DiamantKey
            builder.Property(q => q.DiamantTransferAm).HasColumnName("DokDiamantTransferAm"); // DiamantTransferAm

            // FK
            builder.HasOne(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID); // KundenDb
            // Each HasOne(...).WithMany() here declares a many-to-one relationship with no
            // collection on the principal side, so the principal entity does not list its
            // documents. Every line names its foreign key explicitly. Without that, EF Core could
            // not tell the two Kunden navigations apart, since KunID and KunRechnTraegerID point
            // to the same type. With no HasPrincipalKey, the key is matched against the
            // principal's primary key.
            builder.HasOne(q => q.Kunden_KunRechnTraegerID).WithMany().HasForeignKey(q => q.KunRechnTraegerID); // KundenDb
            // Both KundenZusatzAdressen navigations need their own foreign key for the same reason
            // as the two Kunden navigations.
            builder.HasOne(q => q.KundenZusatzAdressen).WithMany().HasForeignKey(q => q.KzusAdrID); // KundenZusatzAdressenDb
            builder.HasOne(q => q.KundenZusatzAdressen_ProjektKZusAdrID).WithMany().HasForeignKey(q => q.ProjektKZusAdrID); // KundenZusatzAdressenDb
            // WaehrID and HauptWaehrID each get their own Waehrungen navigation.
            builder.HasOne(q => q.Waehrungen).WithMany().HasForeignKey(q => q.WaehrID); // WaehrungenDb
            builder.HasOne(q => q.Waehrungen_HauptWaehrID).WithMany().HasForeignKey(q => q.HauptWaehrID); // WaehrungenDb
            // Depots and Depots_GegenDepotID are two independent links to the same type.
            builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID); // DepotsDb
            builder.HasOne(q => q.Depots_GegenDepotID).WithMany().HasForeignKey(q => q.GegenDepotID); // DepotsDb
            // PreisListeKlaID is the only foreign key to Klassifizierungen in this method.
            builder.HasOne(q => q.Klassifizierungen_PreisListeKlaID).WithMany().HasForeignKey(q => q.PreisListeKlaID); // KlassifizierungenDb
            // KontaktID and, further down, VertrKontaktID are two separate navigations to
            // Kontakte.
            builder.HasOne(q => q.Kontakte).WithMany().HasForeignKey(q => q.KontaktID); // KontakteDb
            builder.HasOne(q => q.Mitarbeiter).WithMany().HasForeignKey(q => q.MitArbID); // MitarbeiterDb
            builder.HasOne(q => q.Register_DokEKVKRegID).WithMany().HasForeignKey(q => q.DokEKVKRegID); // RegisterDb
            // Tickets is linked through TckID. The Ticket column above is not a foreign key.
            builder.HasOne(q => q.Tickets).WithMany().HasForeignKey(q => q.TckID); // TicketsDb
            // The third link to Waehrungen, used for the third LiefBed group.
            builder.HasOne(q => q.Waehrungen_WaehrIDLiefBed3).WithMany().HasForeignKey(q => q.WaehrIDLiefBed3); // WaehrungenDb
            builder.HasOne(q => q.Kontakte_VertrKontaktID).WithMany().HasForeignKey(q => q.VertrKontaktID); // KontakteDb
            // The ten numbered Kunden navigations each use their matching numbered foreign key. A
            // navigation is filled only when the related customer is loaded, for example with
            // Include, or is already tracked by the context.
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID1).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID1); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID2).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID2); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID3).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID3); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID4).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID4); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID5).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID5); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID6).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID6); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID7).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID7); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID8).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID8); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID9).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID9); // KundenDb
            builder.HasOne(q => q.Kunden_DokKunHRCHKUNID10).WithMany().HasForeignKey(q => q.DokKunHRCHKUNID10); // KundenDb
            // The last Kunden navigation. Whether a relationship is required follows from whether
            // its foreign key property can be null. An optional link defaults to ClientSetNull on
            // delete, and a required one defaults to Cascade, since no OnDelete is set here.
            builder.HasOne(q => q.Kunden_DokKunIDSammelLief).WithMany().HasForeignKey(q => q.DokKunIDSammelLief); // KundenDb
        }
    }
}
