/*
 * Maps the DokumenteDb entity onto the DOKUMENTE table for Entity Framework Core. A single
 * Configure method names the table, sets the key and its value generator, and gives each property
 * a column name, type or length where the defaults would not match the table. It also marks the
 * update counter as a concurrency token and declares two reference navigations. Many property
 * names drop the Dok prefix that their columns carry, so those mappings pair a short property with
 * a prefixed column. Configure only records metadata in the model, so a change here changes the
 * SQL EF produces for every query and save on this entity.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the DokumenteDb mapping lives in its own class; EF
    /// runs it only when the model builder applies it, and its settings then hold for every context
    /// built from that model.
    /// </summary>
    public class DokumenteDbConfiguration : IEntityTypeConfiguration<DokumenteDb>
    {
        /// <summary>
        /// Runs while EF builds the model, not per query or per save. Each builder.Property call
        /// returns the builder for that one property, so the calls chained on it refine only that
        /// property. Calling Property again with the same lambda would extend or override the
        /// earlier settings rather than add a second column. Where two calls set the same aspect of
        /// a property, the later one wins.
        /// </summary>
        public void Configure(EntityTypeBuilder<DokumenteDb> builder)
        {
            // The table name is handed to the provider exactly as written, in upper case, and
            // every column named below is looked up in this table.
            builder.ToTable("DOKUMENTE");

            // Key
            builder.HasKey(p => p.ID); 
            // ID is the primary key declared just above and lives in column DokID as a Char of
            // length 14. HasValueGenerator makes EF call RadixNewIdValueGenerator when an entity
            // is added with ID still at its CLR default, so callers may leave ID unset on insert.
            // An ID that is already set before Add is kept as given.
            builder.Property(p => p.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("DokID");
            // FirmaID has no HasColumnName, so its column name comes from the model's naming
            // convention rather than a Dok-prefixed name. At Char(3) it is one of the narrowest
            // columns here; Oracle CHAR is blank-padded, so a two-character value is stored with
            // one trailing blank.
            builder.Property(p => p.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Datum is one of the renamed properties, and EF reads and writes column DokDatum for
            // it. Renaming the C# property keeps the mapping as long as this HasColumnName stays;
            // removing it would point EF at a column named after the property. Its column type is
            // left to the provider's default for the property's CLR type.
            builder.Property(p => p.Datum).HasColumnName("DokDatum");
            // Nummer is a fixed Char(25) stored in DokNummer, wider than the Char(14) ID columns
            // around it.
            builder.Property(p => p.Nummer).HasColumnType("Char").HasMaxLength(25).HasColumnName("DokNummer");
            // From here on most ...ID properties follow one pattern: the same Char(14) type and
            // length as the DokID key column, and no HasColumnName. Their column names therefore
            // follow the property names through the model's convention.
            builder.Property(p => p.KontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ProjektLZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KunRechnTraegerID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KzusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ProjektKZusAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.WaehrID).HasColumnType("Char").HasMaxLength(14);
            // KursDivi and KursMulti are stored separately in DokKursDivi and DokKursMulti.
            // Neither is given a type, so the provider picks one from each property's CLR type.
            // The same pair appears again with a LiefBed3 suffix further down.
            builder.Property(p => p.KursDivi).HasColumnName("DokKursDivi");
            builder.Property(p => p.KursMulti).HasColumnName("DokKursMulti");
            builder.Property(p => p.HauptWaehrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PreisSchlID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PreisEingabeInkl).HasColumnName("DokPreisEingabeInkl");
            builder.Property(p => p.ZArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZArtAbDatum).HasColumnName("DokZArtAbDatum");
            builder.Property(p => p.MwStAufschub).HasColumnName("DokMwStAufschub");
            // DokZustandID is the foreign key of the DokumenteZustaende navigation declared at the
            // end of the method. It keeps its prefixed property name and relies on convention for
            // the column name.
            builder.Property(p => p.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DepotID).HasColumnType("Char").HasMaxLength(14);
            // Stellplatz is the first variable-length text column, a Varchar2 of at most 20.
            // Unlike the Char columns, it keeps only the characters given, with no blank padding.
            // GegenStellplatz, two lines down, has the same shape.
            builder.Property(p => p.Stellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokStellplatz");
            builder.Property(p => p.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GegenStellplatz).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokGegenStellplatz");
            builder.Property(p => p.LagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MwStBerechnung).HasColumnName("DokMwStBerechnung");
            builder.Property(p => p.MwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.StempelSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BankSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VerpackSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LieferSpesenMwStID).HasColumnType("Char").HasMaxLength(14);
            // RechnungsRabattTyp and the five numbered RechnungsRabatt properties map one to one
            // onto Dok-prefixed columns. The number is carried into the column name, so
            // RechnungsRabatt3 lands in DokRechnungsRabatt3.
            builder.Property(p => p.RechnungsRabattTyp).HasColumnName("DokRechnungsRabattTyp");
            builder.Property(p => p.RechnungsRabatt1).HasColumnName("DokRechnungsRabatt1");
            builder.Property(p => p.RechnungsRabatt2).HasColumnName("DokRechnungsRabatt2");
            builder.Property(p => p.RechnungsRabatt3).HasColumnName("DokRechnungsRabatt3");
            builder.Property(p => p.RechnungsRabatt4).HasColumnName("DokRechnungsRabatt4");
            builder.Property(p => p.RechnungsRabatt5).HasColumnName("DokRechnungsRabatt5");
            // Many amounts come in OW and HW pairs, with each half mapped to its own column:
            // RechnungsRabattAbsOW goes to DokRechnungsRabattAbsOW and RechnungsRabattAbsHW to
            // DokRechnungsRabattAbsHW. This mapping does not link the two, so keeping a pair
            // consistent rests with the code that writes it.
            builder.Property(p => p.RechnungsRabattAbsOW).HasColumnName("DokRechnungsRabattAbsOW");
            builder.Property(p => p.RechnungsRabattAbsHW).HasColumnName("DokRechnungsRabattAbsHW");
            builder.Property(p => p.RechnungsRabattInklOW).HasColumnName("DokRechnungsRabattInklOW");
            builder.Property(p => p.RechnungsRabattInklHW).HasColumnName("DokRechnungsRabattInklHW");
            builder.Property(p => p.RechnungsRabattProzent).HasColumnName("DokRechnungsRabattProzent");
            builder.Property(p => p.VertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZahlungsbetragOW).HasColumnName("DokZahlungsbetragOW");
            builder.Property(p => p.ZahlungsbetragHW).HasColumnName("DokZahlungsbetragHW");
            builder.Property(p => p.WarenbetragOW).HasColumnName("DokWarenbetragOW");
            builder.Property(p => p.WarenbetragInklOW).HasColumnName("DokWarenbetragInklOW");
            builder.Property(p => p.MwStGrundlageOW).HasColumnName("DokMwStGrundlageOW");
            builder.Property(p => p.MwStBetragOW).HasColumnName("DokMwStBetragOW");
            builder.Property(p => p.ZeilenRabattBetragOW).HasColumnName("DokZeilenRabattBetragOW");
            builder.Property(p => p.RechnRabattBetragOW).HasColumnName("DokRechnRabattBetragOW");
            builder.Property(p => p.WarenrabatteBetragOW).HasColumnName("DokWarenrabatteBetragOW");
            builder.Property(p => p.LizenzrechteBetragOW).HasColumnName("DokLizenzrechteBetragOW");
            builder.Property(p => p.WarenbetragHW).HasColumnName("DokWarenbetragHW");
            builder.Property(p => p.WarenbetragInklHW).HasColumnName("DokWarenbetragInklHW");
            builder.Property(p => p.MwStGrundlageHW).HasColumnName("DokMwStGrundlageHW");
            builder.Property(p => p.MwStBetragHW).HasColumnName("DokMwStBetragHW");
            builder.Property(p => p.ZeilenRabattBetragHW).HasColumnName("DokZeilenRabattBetragHW");
            builder.Property(p => p.RechnRabattBetragHW).HasColumnName("DokRechnRabattBetragHW");
            builder.Property(p => p.WarenrabatteBetragHW).HasColumnName("DokWarenrabatteBetragHW");
            builder.Property(p => p.LizenzrechteBetragHW).HasColumnName("DokLizenzrechteBetragHW");
            builder.Property(p => p.ProvGrundlageAbzugOW).HasColumnName("DokProvGrundlageAbzugOW");
            builder.Property(p => p.ProvBetragAbsOW).HasColumnName("DokProvBetragAbsOW");
            builder.Property(p => p.ProvGrundlageAbzugHW).HasColumnName("DokProvGrundlageAbzugHW");
            builder.Property(p => p.ProvBetragAbsHW).HasColumnName("DokProvBetragAbsHW");
            // ProvisionsListe is given only a column name; its column type comes from the
            // property's CLR type and is not fixed by this mapping.
            builder.Property(p => p.ProvisionsListe).HasColumnName("DokProvisionsListe");
            builder.Property(p => p.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            // FraID1 and FraID2 here, and FraID3 further down, are three separate Char(14) columns
            // named by convention; nothing groups them into a collection.
            builder.Property(p => p.FraID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FraID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedWertOW).HasColumnName("DokLiefBedWertOW");
            builder.Property(p => p.LiefBedAnzahlKM).HasColumnName("DokLiefBedAnzahlKM");
            builder.Property(p => p.LiefBedAnzahlFahrtZeit).HasColumnName("DokLiefBedAnzahlFahrtZeit");
            // VerpackArt is a Varchar2 limited to 4000, the largest text size in this mapping.
            // Bemerkung, FraTrackingNummer, AppInfoText and BemerkungFreigabeLiefRec share that
            // limit.
            builder.Property(p => p.VerpackArt).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokVerpackArt");
            builder.Property(p => p.VerpackSpesenOW).HasColumnName("DokVerpackSpesenOW");
            builder.Property(p => p.LieferSpesenOW).HasColumnName("DokLieferSpesenOW");
            builder.Property(p => p.BankSpesenOW).HasColumnName("DokBankSpesenOW");
            builder.Property(p => p.StempelSpesenOW).HasColumnName("DokStempelSpesenOW");
            builder.Property(p => p.VerpackSpesenHW).HasColumnName("DokVerpackSpesenHW");
            builder.Property(p => p.LieferSpesenHW).HasColumnName("DokLieferSpesenHW");
            builder.Property(p => p.BankSpesenHW).HasColumnName("DokBankSpesenHW");
            builder.Property(p => p.StempelSpesenHW).HasColumnName("DokStempelSpesenHW");
            builder.Property(p => p.AnzahlKolli).HasColumnName("DokAnzahlKolli");
            builder.Property(p => p.Gewicht).HasColumnName("DokGewicht");
            builder.Property(p => p.Volumen).HasColumnName("DokVolumen");
            builder.Property(p => p.PflanzenPassNummer).HasColumnName("DokPflanzenPassNummer");
            // Gedruckt, GedrucktAutomatisch and GedrucktDatumZeit get only column names.
            // GedrucktUser, below, has the same Char(14) width as CreateUser and UpdateUser
            // further down, but unlike those two it is renamed, to DokGedrucktUser.
            builder.Property(p => p.Gedruckt).HasColumnName("DokGedruckt");
            builder.Property(p => p.GedrucktAutomatisch).HasColumnName("DokGedrucktAutomatisch");
            builder.Property(p => p.GedrucktDatumZeit).HasColumnName("DokGedrucktDatumZeit");
            builder.Property(p => p.GedrucktUser).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokGedrucktUser");
            builder.Property(p => p.Bemerkung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokBemerkung");
            // UpdateCnt is a concurrency token, so EF adds its originally loaded value to the
            // WHERE clause of every UPDATE and DELETE for this entity. Suppose a row was loaded
            // with UpdateCnt 5 and another writer has since stored 6: the statement matches zero
            // rows and SaveChanges throws DbUpdateConcurrencyException. Nothing here makes EF
            // change the value, so a conflict is only seen if the writing code advances the
            // counter on each save. The column name follows convention.
            builder.Property(p => p.UpdateCnt).IsConcurrencyToken(true);
            // CreateUser and UpdateUser are Char(14) with convention-based column names, the same
            // width as GedrucktUser.
            builder.Property(p => p.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.FraID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GewichtEinheit).HasColumnName("DokGewichtEinheit");
            builder.Property(p => p.VolumenEinheit).HasColumnName("DokVolumenEinheit");
            builder.Property(p => p.PreisListeKlaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZahlungKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.OffPostAufloesen).HasColumnName("DokOffPostAufloesen");
            // The flags from Lager down to Buchung each map to a Dok-prefixed column of the same
            // name, for example VKRechnung to DokVKRechnung. None has an explicit type, so the
            // provider maps each from its CLR type.
            builder.Property(p => p.Lager).HasColumnName("DokLager");
            builder.Property(p => p.Angebot).HasColumnName("DokAngebot");
            builder.Property(p => p.Auftrag).HasColumnName("DokAuftrag");
            builder.Property(p => p.Ladeliste).HasColumnName("DokLadeliste");
            builder.Property(p => p.VKLieferschein).HasColumnName("DokVKLieferschein");
            builder.Property(p => p.VKKassenbeleg).HasColumnName("DokVKKassenbeleg");
            builder.Property(p => p.VKRechnung).HasColumnName("DokVKRechnung");
            builder.Property(p => p.Anfrage).HasColumnName("DokAnfrage");
            builder.Property(p => p.Bestellung).HasColumnName("DokBestellung");
            builder.Property(p => p.EKLieferschein).HasColumnName("DokEKLieferschein");
            builder.Property(p => p.EKRechnung).HasColumnName("DokEKRechnung");
            builder.Property(p => p.Produktion).HasColumnName("DokProduktion");
            builder.Property(p => p.Arbeitsauftrag).HasColumnName("DokArbeitsauftrag");
            builder.Property(p => p.Buchung).HasColumnName("DokBuchung");
            // Kjahr is a fixed Char(8) in DokKjahr, so a shorter value is blank-padded to eight
            // characters by the CHAR column.
            builder.Property(p => p.Kjahr).HasColumnType("Char").HasMaxLength(8).HasColumnName("DokKjahr");
            builder.Property(p => p.ArtikelEtiketten1).HasColumnName("DokArtikelEtiketten1");
            builder.Property(p => p.ArtikelEtiketten2).HasColumnName("DokArtikelEtiketten2");
            builder.Property(p => p.ArtikelEtiketten3).HasColumnName("DokArtikelEtiketten3");
            builder.Property(p => p.KorrAdrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.AnlagenBuchhaltung).HasColumnName("DokAnlagenBuchhaltung");
            builder.Property(p => p.PrjID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MitArbID).HasColumnType("Char").HasMaxLength(14);
            // KorrSprID is one of the few ID properties with an explicit column name,
            // DokKorrSprID. At length 3 it is narrower than the Char(14) IDs.
            builder.Property(p => p.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("DokKorrSprID");
            builder.Property(p => p.EKVKNummer).HasColumnName("DokEKVKNummer");
            // EKVKNummerZusatz holds a single character, Char(1) in DokEKVKNummerZusatz, so any
            // longer string exceeds the declared length.
            builder.Property(p => p.EKVKNummerZusatz).HasColumnType("Char").HasMaxLength(1).HasColumnName("DokEKVKNummerZusatz");
            builder.Property(p => p.EKVKDokumentArt).HasColumnName("DokEKVKDokumentArt");
            // DokEKVKRegID already carries the prefix in its property name and has no
            // HasColumnName. It is also the foreign key of the Register_DokEKVKRegID navigation at
            // the end of the method, whose HasForeignKey lambda refers to this same property.
            builder.Property(p => p.DokEKVKRegID).HasColumnType("Char").HasMaxLength(14);
            // EKVKSchabID is renamed to DokEKVKSchabID while its neighbour DokEKVKRegID is not, so
            // the prefix is not applied the same way across the ID columns.
            builder.Property(p => p.EKVKSchabID).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokEKVKSchabID");
            builder.Property(p => p.Ticket).HasColumnName("DokTicket");
            builder.Property(p => p.Aktivitaet).HasColumnName("DokAktivitaet");
            builder.Property(p => p.Mod770).HasColumnName("DokMod770");
            // The Manuell flags and the Volumen dimensions (Stueck, Laenge, Breite, Hoehe) each
            // map to their own Dok-prefixed column. This mapping stores them as given and does not
            // derive Volumen from them.
            builder.Property(p => p.AnzahlKolliManuell).HasColumnName("DokAnzahlKolliManuell");
            builder.Property(p => p.GewichtManuell).HasColumnName("DokGewichtManuell");
            builder.Property(p => p.VolumenManuell).HasColumnName("DokVolumenManuell");
            builder.Property(p => p.VolumenStueck).HasColumnName("DokVolumenStueck");
            builder.Property(p => p.VolumenLaenge).HasColumnName("DokVolumenLaenge");
            builder.Property(p => p.VolumenBreite).HasColumnName("DokVolumenBreite");
            builder.Property(p => p.VolumenHoehe).HasColumnName("DokVolumenHoehe");
            builder.Property(p => p.KolliNummer).HasColumnName("DokKolliNummer");
            builder.Property(p => p.TckID).HasColumnType("Char").HasMaxLength(14);
            // LiefBedID2, and LiefBedID3 further down, repeat the LiefBedID group with a numeric
            // suffix. Each numbered value property carries its suffix into the column name, as
            // LiefBedWertOW2 does into DokLiefBedWertOW2.
            builder.Property(p => p.LiefBedID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedWertOW2).HasColumnName("DokLiefBedWertOW2");
            builder.Property(p => p.LiefBedAnzahlKM2).HasColumnName("DokLiefBedAnzahlKM2");
            builder.Property(p => p.LiefBedAnzahlFahrtZeit2).HasColumnName("DokLiefBedAnzahlFahrtZeit2");
            builder.Property(p => p.LieferSpesenOW1).HasColumnName("DokLieferSpesenOW1");
            builder.Property(p => p.LieferSpesenOW2).HasColumnName("DokLieferSpesenOW2");
            builder.Property(p => p.LeergueterBuchung).HasColumnName("DokLeergueterBuchung");
            // KautionMwStID is another Char(14) with a convention name, the same as the other
            // MwStID columns above.
            builder.Property(p => p.KautionMwStID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LeergutKautionOW).HasColumnName("DokLeergutKautionOW");
            builder.Property(p => p.LeergutRueckgabeOW).HasColumnName("DokLeergutRueckgabeOW");
            builder.Property(p => p.LeergutKautionHW).HasColumnName("DokLeergutKautionHW");
            builder.Property(p => p.LeergutRueckgabeHW).HasColumnName("DokLeergutRueckgabeHW");
            builder.Property(p => p.LeergutFuer).HasColumnName("DokLeergutFuer");
            builder.Property(p => p.KondominiumVorsteuer).HasColumnName("DokKondominiumVorsteuer");
            builder.Property(p => p.VorsteuerGrundlageOW).HasColumnName("DokVorsteuerGrundlageOW");
            builder.Property(p => p.VorsteuerGrundlageHW).HasColumnName("DokVorsteuerGrundlageHW");
            builder.Property(p => p.VorsteuerBetragOW).HasColumnName("DokVorsteuerBetragOW");
            builder.Property(p => p.VorsteuerBetragHW).HasColumnName("DokVorsteuerBetragHW");
            builder.Property(p => p.VorsteuerProzent).HasColumnName("DokVorsteuerProzent");
            builder.Property(p => p.TypEURechnung).HasColumnName("DokTypEURechnung");
            // VersArtText is a Varchar2 of up to 200, kept apart from the Char(14) VersArtID
            // mapped earlier.
            builder.Property(p => p.VersArtText).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("DokVersArtText");
            builder.Property(p => p.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.RTStGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.Zuschlag1BetragOW).HasColumnName("DokZuschlag1BetragOW");
            builder.Property(p => p.Zuschlag2BetragOW).HasColumnName("DokZuschlag2BetragOW");
            builder.Property(p => p.Zuschlag1BetragHW).HasColumnName("DokZuschlag1BetragHW");
            builder.Property(p => p.Zuschlag2BetragHW).HasColumnName("DokZuschlag2BetragHW");
            builder.Property(p => p.PlanMengen).HasColumnName("DokPlanMengen");
            builder.Property(p => p.LiefTermTypID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ExportiertDatum).HasColumnName("DokExportiertDatum");
            builder.Property(p => p.LiefBedID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedWertOW3).HasColumnName("DokLiefBedWertOW3");
            builder.Property(p => p.LiefBedAnzahlKM3).HasColumnName("DokLiefBedAnzahlKM3");
            builder.Property(p => p.LiefBedAnzahlFahrtZeit3).HasColumnName("DokLiefBedAnzahlFahrtZeit3");
            builder.Property(p => p.LieferSpesenOW3).HasColumnName("DokLieferSpesenOW3");
            builder.Property(p => p.LieferSpesenHW3).HasColumnName("DokLieferSpesenHW3");
            builder.Property(p => p.GruppenVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ProvisionBetragKGOW).HasColumnName("DokProvisionBetragKGOW");
            builder.Property(p => p.ProvisionBetragPauschalOW).HasColumnName("DokProvisionBetragPauschalOW");
            builder.Property(p => p.ProvisionProzent).HasColumnName("DokProvisionProzent");
            builder.Property(p => p.ProvisionProzentGruppenVert).HasColumnName("DokProvisionProzentGruppenVert");
            builder.Property(p => p.FraTrackingNummer).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokFraTrackingNummer");
            // WaehrIDLiefBed3 is a second currency ID, mapped as Char(14) like WaehrID. Its own
            // rate pair is on the next two lines, in DokKursDiviLiefBed3 and DokKursMultiLiefBed3.
            builder.Property(p => p.WaehrIDLiefBed3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KursDiviLiefBed3).HasColumnName("DokKursDiviLiefBed3");
            builder.Property(p => p.KursMultiLiefBed3).HasColumnName("DokKursMultiLiefBed3");
            builder.Property(p => p.LieferSpesenFW3).HasColumnName("DokLieferSpesenFW3");
            builder.Property(p => p.LiefBedWertFW3).HasColumnName("DokLiefBedWertFW3");
            builder.Property(p => p.MwStAufschubTyp).HasColumnName("DokMwStAufschubTyp");
            builder.Property(p => p.PreisAktionAusschluss).HasColumnName("DokPreisAktionAusschluss");
            builder.Property(p => p.StornoEKKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GutscheinBetragOW).HasColumnName("DokGutscheinBetragOW");
            builder.Property(p => p.GutscheinBetragHW).HasColumnName("DokGutscheinBetragHW");
            builder.Property(p => p.StornoEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZahlungKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZahlungKoeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZahlungVtsID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ZahlungZktrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.EVDatum).HasColumnName("DokEVDatum");
            builder.Property(p => p.PSPDetID).HasColumnType("Char").HasMaxLength(14);
            // CIG and CUP are Varchar2 columns of at most 20. As with every length set here, the
            // limit is recorded in the model, and this mapping adds no truncation of over-long
            // values.
            builder.Property(p => p.CIG).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokCIG");
            builder.Property(p => p.CUP).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokCUP");
            builder.Property(p => p.LieferavisDatumZeit).HasColumnName("DokLieferavisDatumZeit");
            builder.Property(p => p.LieferavisAmDatumZeit).HasColumnName("DokLieferavisAmDatumZeit");
            builder.Property(p => p.BnkGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DatumMitteilungVorfinanz).HasColumnName("DokDatumMitteilungVorfinanz");
            builder.Property(p => p.VertrKontaktID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BarcodeArchivierung).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("DokBarcodeArchivierung");
            builder.Property(p => p.TokenArchivierung).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchivierung");
            builder.Property(p => p.ExportiertDatumZeit).HasColumnName("DokExportiertDatumZeit");
            builder.Property(p => p.ArchiviertDatumZeit).HasColumnName("DokArchiviertDatumZeit");
            builder.Property(p => p.ManuelleArchivierung).HasColumnName("DokManuelleArchivierung");
            builder.Property(p => p.VertrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.BnkAltID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefBedWertInklOW).HasColumnName("DokLiefBedWertInklOW");
            builder.Property(p => p.LiefBedWertInklOW2).HasColumnName("DokLiefBedWertInklOW2");
            builder.Property(p => p.LiefBedWertInklOW3).HasColumnName("DokLiefBedWertInklOW3");
            builder.Property(p => p.VerpackSpesenInklOW).HasColumnName("DokVerpackSpesenInklOW");
            builder.Property(p => p.LieferSpesenInklOW).HasColumnName("DokLieferSpesenInklOW");
            builder.Property(p => p.LieferSpesenInklFW3).HasColumnName("DokLieferSpesenInklFW3");
            builder.Property(p => p.BankSpesenInklOW).HasColumnName("DokBankSpesenInklOW");
            builder.Property(p => p.LiefBedWertInklFW3).HasColumnName("DokLiefBedWertInklFW3");
            builder.Property(p => p.RechnRabattBetragInklOW).HasColumnName("DokRechnRabattBetragInklOW");
            builder.Property(p => p.RechnRabattBetragInklHW).HasColumnName("DokRechnRabattBetragInklHW");
            // The ten DokKunHRCHKUNID properties, numbered 1 to 10, already carry the Dok prefix
            // and are mapped as Char(14) without column names. KunHRCHNUMEBENEN, right after them,
            // is renamed to DokKunHRCHNUMEBENEN.
            builder.Property(p => p.DokKunHRCHKUNID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID5).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID6).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID7).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID8).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID9).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokKunHRCHKUNID10).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.KunHRCHNUMEBENEN).HasColumnName("DokKunHRCHNUMEBENEN");
            // TipoDocumento and CondizioniPagamento allow only 4 characters of variable-length
            // text, so a fifth character exceeds the declared length.
            builder.Property(p => p.TipoDocumento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("DokTipoDocumento");
            builder.Property(p => p.NumeroBollo).HasColumnType("Varchar2").HasMaxLength(14).HasColumnName("DokNumeroBollo");
            builder.Property(p => p.RUP).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokRUP");
            builder.Property(p => p.DEC).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokDEC");
            builder.Property(p => p.KodeAusschr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokKodeAusschr");
            builder.Property(p => p.FraTrackingAufruf).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("DokFraTrackingAufruf");
            builder.Property(p => p.CondizioniPagamento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("DokCondizioniPagamento");
            builder.Property(p => p.MwstSplitPayment).HasColumnName("DokMwstSplitPayment");
            builder.Property(p => p.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
            // DokKunIDSammelLief and DokVkLfsIDSammelLief, like DokEKVKRegID, keep their prefix in
            // the property name and rely on convention for the column name.
            builder.Property(p => p.DokKunIDSammelLief).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.DokVkLfsIDSammelLief).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.SucheCodiceDestinario).HasColumnName("DokSucheCodiceDestinario");
            // CodiceDestinario is a Varchar2 of at most 7. SucheCodiceDestinario, just above, is
            // mapped to a separate column of its own.
            builder.Property(p => p.CodiceDestinario).HasColumnType("Varchar2").HasMaxLength(7).HasColumnName("DokCodiceDestinario");
            builder.Property(p => p.RifAmministrazione).HasColumnType("Varchar2").HasMaxLength(20).HasColumnName("DokRifAmministrazione");
            builder.Property(p => p.StempelspesenFatturaPAOW).HasColumnName("DokStempelspesenFatturaPAOW");
            builder.Property(p => p.StempelspesenFatturaPAHW).HasColumnName("DokStempelspesenFatturaPAHW");
            builder.Property(p => p.StempelspesenManuell).HasColumnName("DokStempelspesenManuell");
            builder.Property(p => p.LegDocIdPdV).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("DokLegDocIdPdV");
            // LegDocBenId is a Char(14) with the explicit name DokLegDocBenId, while LegDocIdPdV
            // above is variable-length text of up to 500.
            builder.Property(p => p.LegDocBenId).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokLegDocBenId");
            builder.Property(p => p.LegDocArchDatum).HasColumnName("DokLegDocArchDatum");
            builder.Property(p => p.OvVertrID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.OvBeschlussID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.ProtokollierungTyp).HasColumnName("DokProtokollierungTyp");
            builder.Property(p => p.ProtokollierungDatum).HasColumnName("DokProtokollierungDatum");
            builder.Property(p => p.ProtokollierungNummer).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("DokProtokollierungNummer");
            builder.Property(p => p.LeergutJeZeile).HasColumnName("DokLeergutJeZeile");
            builder.Property(p => p.MwStWiederVerkaeufer).HasColumnName("DokMwStWiederVerkaeufer");
            builder.Property(p => p.KunExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.LiefExporteurID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.PrjID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.GrafikId).HasColumnType("Char").HasMaxLength(14);
            builder.Property(p => p.MwStRundungOW).HasColumnName("DokMwStRundungOW");
            builder.Property(p => p.MwStRundungHW).HasColumnName("DokMwStRundungHW");
            // DocumentKind and DocumentProperty are both Varchar2 columns of at most 5, renamed
            // with the Dok prefix.
            builder.Property(p => p.DocumentKind).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("DokDocumentKind");
            builder.Property(p => p.DocumentProperty).HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("DokDocumentProperty");
            builder.Property(p => p.ZahlDatum).HasColumnName("DokZahlDatum");
            builder.Property(p => p.TokenArchivierungER).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchivierungER");
            builder.Property(p => p.AppInfoText).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokAppInfoText");
            builder.Property(p => p.LegDocIDDoc).HasColumnType("Varchar2").HasMaxLength(15).HasColumnName("DokLegDocIDDoc");
            builder.Property(p => p.LiefBedFraZone).HasColumnName("DokLiefBedFraZone");
            builder.Property(p => p.LiefBedFraZone2).HasColumnName("DokLiefBedFraZone2");
            builder.Property(p => p.LiefBedFraZone3).HasColumnName("DokLiefBedFraZone3");
            // The column name DokxRecInvoiceType starts its suffix with a lower-case x, while the
            // property is XRecInvoiceType. The name is passed as written, so changing its case
            // here would change the column name EF emits.
            builder.Property(p => p.XRecInvoiceType).HasColumnName("DokxRecInvoiceType");
            // WrkFlowID, unlike most Char(14) IDs, has an explicit column name, DokWrkFlowID.
            builder.Property(p => p.WrkFlowID).HasColumnType("Char").HasMaxLength(14).HasColumnName("DokWrkFlowID");
            builder.Property(p => p.BemerkungFreigabeLiefRec).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("DokBemerkungFreigabeLiefRec");
            // The MwStIntegr group sits beside BarcodeArchivierung, TokenArchivierung,
            // ExportiertDatumZeit and ArchiviertDatumZeit, with the same widths of 30 and 50 but
            // in separate columns.
            builder.Property(p => p.BarcodeArchivMwStIntegr).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("DokBarcodeArchivMwStIntegr");
            builder.Property(p => p.TokenArchiviertMwStIntegr).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("DokTokenArchiviertMwStIntegr");
            builder.Property(p => p.ExportDatumZeitMwStIntegr).HasColumnName("DokExportDatumZeitMwStIntegr");
            builder.Property(p => p.ArchivDatumZeitMwStIntegr).HasColumnName("DokArchivDatumZeitMwStIntegr");
            builder.Property(p => p.RechnRundungOW).HasColumnName("DokRechnRundungOW");
            builder.Property(p => p.RechnRundungHW).HasColumnName("DokRechnRundungHW");
            // DiamantKey is a Varchar2 of at most 10. DiamantTransferAm, on the next line, is the
            // last scalar mapping, and its type is taken from its CLR type.
            builder.Property(p => p.DiamantKey).HasColumnType("Varchar2").HasMaxLength(10).HasColumnName("DokDiamantKey");
            builder.Property(p => p.DiamantTransferAm).HasColumnName("DokDiamantTransferAm");

            // Navigation 

            builder.HasOne<DokumenteZustaendeDb>(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
            // Like the DokumenteZustaende reference just above, which uses DokZustandID, this
            // declares a reference whose foreign key is a Char(14) property already mapped
            // earlier. WithMany() with no argument means RegisterDb exposes no collection back to
            // documents, so the link can only be navigated from DokumenteDb. Whether a document
            // must have a register depends on whether DokEKVKRegID is nullable, which this mapping
            // does not set.
            builder.HasOne<RegisterDb>(q => q.Register_DokEKVKRegID ).WithMany().HasForeignKey(q => q.DokEKVKRegID);

        }
    }
}
