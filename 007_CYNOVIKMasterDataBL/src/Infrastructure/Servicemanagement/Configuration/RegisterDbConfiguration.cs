/*
 * Maps the RegisterDb entity onto the REGISTER table for Entity Framework Core. Configure receives
 * the type builder while the model is built and declares the table, a single-column key with a
 * generated value, column names, store types and widths for the listed properties, a concurrency
 * token, and a set of many-to-one references. Every explicit column name here starts with Reg;
 * properties without HasColumnName get no explicit column name in this method. The store type
 * names Char, Varchar2 and Clob are Oracle types, so the mapping assumes that database. Each
 * relationship names only the RegisterDb side, so no referenced type gets a collection navigation
 * back.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement.Configuration
{

    /// <summary>
    /// Takes effect only once it is applied to a ModelBuilder, for example through
    /// ApplyConfiguration; until then none of these table, column or relationship settings exist in
    /// the model.
    /// </summary>
    public class RegisterDbConfiguration : IEntityTypeConfiguration<RegisterDb>
    {
        /// <summary>
        /// EF Core runs this while building the model, which it normally caches per context type.
        /// Changes therefore reach only newly built models, and every name, type and width must
        /// agree with the actual REGISTER columns.
        /// </summary>
        public void Configure(EntityTypeBuilder<RegisterDb> builder)
        {
            // No schema is given, so the table is looked up in the default schema that the
            // provider and connection use.
            builder.ToTable("REGISTER");

            // The anonymous object holds one member, so this is a single-column key, the same as
            // HasKey(q => q.ID). Adding a member would make the key composite, and every
            // relationship that targets this key would then need matching key parts.
            builder.HasKey(q => new { q.ID });

            // When an entity is added with ID still at its default value, EF Core asks
            // RadixNewIdValueGenerator for a value, so callers can leave ID unset. An ID assigned
            // before Add is kept instead. The generated value must fit this 14-character Char
            // column, the same width used by the reference IDs below.
            builder.Property(q => q.ID)
                .HasColumnName("RegID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID is only 3 characters wide, unlike RegFirmaID further down, which is 14. A
            // value longer than 3 characters will not fit this column.
            builder.Property(q => q.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);
            // Only the column name is set, so the store type comes from the provider's default
            // mapping for the CLR type of Art. The same holds for every property below that gets
            // nothing but HasColumnName.
            builder.Property(q => q.Art)
                .HasColumnName("RegArt");
            // Char is fixed-length, so in Oracle a shorter Kode is stored blank-padded to 10
            // characters. Code that compares against the stored value may have to allow for the
            // trailing blanks.
            builder.Property(q => q.Kode)
                .HasColumnName("RegKode")
                .HasColumnType("Char")
                .HasMaxLength(10);
            // Varchar2 is variable-length, so unlike the Char columns it stores no padding. The
            // three Bezeichnung columns share the same 50-character width.
            builder.Property(q => q.Bezeichnung1)
                .HasColumnName("RegBezeichnung1")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.Bezeichnung2)
                .HasColumnName("RegBezeichnung2")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            builder.Property(q => q.Bezeichnung3)
                .HasColumnName("RegBezeichnung3")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            // Kuerzel is a fixed 5-character Char column, so shorter values are padded like Kode.
            builder.Property(q => q.Kuerzel)
                .HasColumnName("RegKuerzel")
                .HasColumnType("Char")
                .HasMaxLength(5);
            // The two Druck flags receive only Reg-prefixed names; their types come from the
            // entity's properties.
            builder.Property(q => q.DruckDokErforderlich)
                .HasColumnName("RegDruckDokErforderlich");
            builder.Property(q => q.DruckRegErforderlich)
                .HasColumnName("RegDruckRegErforderlich");
            // AdrID1 to AdrID3 are the foreign key values for the Adressen_AdrID1 to
            // Adressen_AdrID3 navigations configured at the end of Configure.
            builder.Property(q => q.AdrID1)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AdrID2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AdrID3)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // NummerArt, NummerSperren, NummerAnzeigen, NummerGlobal and NummerStart are mapped as
            // plain renamed columns; nothing in this method ties them together.
            builder.Property(q => q.NummerArt)
                .HasColumnName("RegNummerArt");
            // The property name already starts with Reg, so no column name is given. No
            // relationship is declared for RegGrpID, so EF Core treats it as a plain value column.
            builder.Property(q => q.RegGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Gesperrt and Inaktiv (below) are separate columns; this mapping defines no link
            // between them.
            builder.Property(q => q.Gesperrt)
                .HasColumnName("RegGesperrt");
            // Bemerkung allows up to 500 characters, ten times the Bezeichnung columns.
            builder.Property(q => q.Bemerkung)
                .HasColumnName("RegBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(q => q.Inaktiv)
                .HasColumnName("RegInaktiv");
            // On update and delete, EF Core adds the original UpdateCnt to the WHERE clause. If
            // another writer changed the row, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. This configuration does not change the value itself.
            builder.Property(q => q.UpdateCnt)
                .IsConcurrencyToken();
            // CreateUser and UpdateUser use the same 14-character Char width as the ID columns.
            builder.Property(q => q.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // RegVerbundeneRegID is the foreign key for the Register_RegVerbundeneRegID navigation
            // declared below.
            builder.Property(q => q.RegVerbundeneRegID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // DepotID1 to DepotID3 back the three Depots_ navigations declared below, each with
            // its own FK column.
            builder.Property(q => q.DepotID1)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.DepotID2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.DepotID3)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // TxtID, DokZustandID, DokGruppeID, WerkID and the LagerSchabID columns have widths
            // but no relationship in this method, so they load as raw key values with no
            // navigation.
            builder.Property(q => q.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.DokZustandID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.DokGruppeID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.WerkID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.LagerSchabID1)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.LagerSchabID2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // DruckTitel holds up to 200 characters of variable-length text.
            builder.Property(q => q.DruckTitel)
                .HasColumnName("RegDruckTitel")
                .HasColumnType("Varchar2")
                .HasMaxLength(200);
            builder.Property(q => q.PreisVorschlag)
                .HasColumnName("RegPreisVorschlag");
            builder.Property(q => q.PreisArt)
                .HasColumnName("RegPreisArt");
            builder.Property(q => q.PreisEingabeInkl)
                .HasColumnName("RegPreisEingabeInkl");
            builder.Property(q => q.Gesamtpreis)
                .HasColumnName("RegGesamtpreis");
            // KorrSprID is 3 characters wide, like FirmaID, rather than the 14 used by most ID
            // columns.
            builder.Property(q => q.KorrSprID)
                .HasColumnName("RegKorrSprID")
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(q => q.ProvisionsListe)
                .HasColumnName("RegProvisionsListe");
            builder.Property(q => q.SortierungBewegungen)
                .HasColumnName("RegSortierungBewegungen");
            // FraID, VersMittelID, VersArtID and LiefBedID are sized like IDs but have no
            // relationship configured here.
            builder.Property(q => q.FraID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.VersMittelID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.VersArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.LiefBedID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AutoKolli)
                .HasColumnName("RegAutoKolli");
            builder.Property(q => q.AutoGewicht)
                .HasColumnName("RegAutoGewicht");
            builder.Property(q => q.AutoVolumen)
                .HasColumnName("RegAutoVolumen");
            // The three Statuszeile columns are each limited to 500 characters.
            builder.Property(q => q.Statuszeile1)
                .HasColumnName("RegStatuszeile1")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(q => q.Statuszeile2)
                .HasColumnName("RegStatuszeile2")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(q => q.Statuszeile3)
                .HasColumnName("RegStatuszeile3")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            // LiefID gets no navigation, while KunID right after it is the foreign key of the
            // Kunden relationship below.
            builder.Property(q => q.LiefID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KunID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // RegVerbundeneExtRegID backs the Register_RegVerbundeneExtRegID navigation.
            builder.Property(q => q.RegVerbundeneExtRegID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.ProdExtern)
                .HasColumnName("RegProdExtern");
            builder.Property(q => q.ZeilenNrJeJahr)
                .HasColumnName("RegZeilenNrJeJahr");
            builder.Property(q => q.RegVidDruckID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.RegMwStGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.VidFolge)
                .HasColumnName("RegVidFolge");
            builder.Property(q => q.AutomVerbundeneReg)
                .HasColumnName("RegAutomVerbundeneReg");
            // RegVerbundeneIntRegID backs the Register_RegVerbundeneIntRegID navigation.
            builder.Property(q => q.RegVerbundeneIntRegID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.EKPreisSuche)
                .HasColumnName("RegEKPreisSuche");
            builder.Property(q => q.NummerSperren)
                .HasColumnName("RegNummerSperren");
            builder.Property(q => q.VKTransportID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.EKTransportID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.DatumKontrolleWarnung)
                .HasColumnName("RegDatumKontrolleWarnung");
            builder.Property(q => q.Kontrolle0Mengen)
                .HasColumnName("RegKontrolle0Mengen");
            builder.Property(q => q.SektionEasyAzi)
                .HasColumnName("RegSektionEasyAzi");
            builder.Property(q => q.NummerAnzeigen)
                .HasColumnName("RegNummerAnzeigen");
            builder.Property(q => q.ProvBuchung)
                .HasColumnName("RegProvBuchung");
            // BuchSchabID1 to BuchSchabID3 are configured here; BuchSchabID4 is configured further
            // down, and none of the four has a relationship.
            builder.Property(q => q.BuchSchabID1)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.BuchSchabID2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.BuchSchabID3)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.PreisDatum)
                .HasColumnName("RegPreisDatum");
            builder.Property(q => q.PreisNurMitMenge)
                .HasColumnName("RegPreisNurMitMenge");
            builder.Property(q => q.RegMwStPlafGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AutoMenge)
                .HasColumnName("RegAutoMenge");
            // VertrLabel is a fixed 10-character Char column, padded like Kode.
            builder.Property(q => q.VertrLabel)
                .HasColumnName("RegVertrLabel")
                .HasColumnType("Char")
                .HasMaxLength(10);
            builder.Property(q => q.FakSchabID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.TicketBeschreibung)
                .HasColumnName("RegTicketBeschreibung");
            builder.Property(q => q.Extern)
                .HasColumnName("RegExtern");
            // ExternSeqID is a 3-character Char column, not one of the 14-character IDs.
            builder.Property(q => q.ExternSeqID)
                .HasColumnName("RegExternSeqID")
                .HasColumnType("Char")
                .HasMaxLength(3);
            builder.Property(q => q.NummerGlobal)
                .HasColumnName("RegNummerGlobal");
            builder.Property(q => q.EKPreisSchlID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // Clob has no length limit, so no HasMaxLength is set; the text can exceed the 4000
            // characters of the Varchar2 column that follows.
            builder.Property(q => q.KopfTextFilterung)
                .HasColumnName("RegKopfTextFilterung")
                .HasColumnType("Clob");
            // 4000 is the standard Varchar2 limit, the largest bounded text width in this mapping.
            builder.Property(q => q.KopfTextWhereKlausel)
                .HasColumnName("RegKopfTextWhereKlausel")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            // The footer pair mirrors the header pair: a Clob filter column followed by a
            // 4000-character Varchar2 column.
            builder.Property(q => q.FussTextFilterung)
                .HasColumnName("RegFussTextFilterung")
                .HasColumnType("Clob");
            builder.Property(q => q.FussTextWhereKlausel)
                .HasColumnName("RegFussTextWhereKlausel")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            // AufwandsKontoID and AufwandKoaID are spelled differently, and each mapping must keep
            // the exact property name.
            builder.Property(q => q.AufwandsKontoID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AufwandKoaID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KondominiumVorsteuer)
                .HasColumnName("RegKondominiumVorsteuer");
            builder.Property(q => q.KontrolleAngebote)
                .HasColumnName("RegKontrolleAngebote");
            builder.Property(q => q.BuchSchabID4)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.ProdAuftragAutomatisch)
                .HasColumnName("RegProdAuftragAutomatisch");
            builder.Property(q => q.StplID1)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.StplID2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.StGrpID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // MaSpTyp is renamed only; its type comes from the property.
            builder.Property(q => q.MaSpTyp)
                .HasColumnName("RegMaSpTyp");
            builder.Property(q => q.LGLagerSchabID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.Poolvertrag)
                .HasColumnName("RegPoolvertrag");
            // OutlookTerminText allows 200 characters, while OutlookTerminBeschreibung below
            // allows 4000.
            builder.Property(q => q.OutlookTerminText)
                .HasColumnName("RegOutlookTerminText")
                .HasColumnType("Varchar2")
                .HasMaxLength(200);
            // RegVorigesRegID backs the Register_RegVorigesRegID navigation.
            builder.Property(q => q.RegVorigesRegID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.MwStKodeManuellCheck)
                .HasColumnName("RegMwStKodeManuellCheck");
            builder.Property(q => q.Gratisware)
                .HasColumnName("RegGratisware");
            // Of the Gratisware ID columns, only KunRechnTraegerIDGratisware has a relationship
            // here; the others are plain 14-character values.
            builder.Property(q => q.MwStIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KontoIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KoaIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KoeIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.VtsIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.ZktrIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KunRechnTraegerIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.ZahlungKontoIDGratisware)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // RegFirmaID is 14 wide, unlike the 3-character FirmaID, so the two columns cannot
            // hold the same values interchangeably.
            builder.Property(q => q.RegFirmaID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.MaterialAuftrag)
                .HasColumnName("RegMaterialAuftrag");
            builder.Property(q => q.ArchAktenkuerzel)
                .HasColumnName("RegArchAktenkuerzel")
                .HasColumnType("Varchar2")
                .HasMaxLength(50);
            // ArtidRundungsdiffPrj backs the Artikel_ArtidRundungsdiffPrj navigation; the
            // lowercase "id" must match the property exactly.
            builder.Property(q => q.ArtidRundungsdiffPrj)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.RegArchReportID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // ArchExportPfad uses the full 4000-character Varchar2 width.
            builder.Property(q => q.ArchExportPfad)
                .HasColumnName("RegArchExportPfad")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            builder.Property(q => q.BereichID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.LagerSchabIDUmbuchungProd)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // TransFilter is an unbounded Clob, like the header and footer filter columns.
            builder.Property(q => q.TransFilter)
                .HasColumnName("RegTransFilter")
                .HasColumnType("Clob");
            builder.Property(q => q.LagerSchabIDAusschuss)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.ProdStuVariante)
                .HasColumnName("RegProdStuVariante");
            builder.Property(q => q.PSPVorlID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // PreisVorschlagProzedur and EKPreisVorschlagProzedur are both limited to 30
            // characters, far shorter than their 4000-character Makro counterparts.
            builder.Property(q => q.PreisVorschlagProzedur)
                .HasColumnName("RegPreisVorschlagProzedur")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);
            builder.Property(q => q.AngZeileUebernehmen)
                .HasColumnName("RegAngZeileUebernehmen");
            builder.Property(q => q.AufZeileUebernehmen)
                .HasColumnName("RegAufZeileUebernehmen");
            builder.Property(q => q.PreisSchlIDMontage)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.Checklisten)
                .HasColumnName("RegChecklisten");
            builder.Property(q => q.ChkID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.KeineReservierung)
                .HasColumnName("RegKeineReservierung");
            // VerrechnungsArtID is the foreign key of the Artikel_VerrechnungsArtID navigation
            // below.
            builder.Property(q => q.VerrechnungsArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.EKPreisUeberLiefProv)
                .HasColumnName("RegEKPreisUeberLiefProv");
            // The three PreisZuschlag key columns share the ID width and have no relationship.
            builder.Property(q => q.PreisSchlIDPreisZuschlag1)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.PreisSchlIDPreisZuschlag2)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.PreisSchlIDPreisZuschlag3)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.MwStVorschlagIntDienstLeist)
                .HasColumnName("RegMwStVorschlagIntDienstLeist");
            // ArtIDAbschlagszahlung backs the Artikel_ArtIDAbschlagszahlung navigation.
            builder.Property(q => q.ArtIDAbschlagszahlung)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.EKPreisSucheSNBeachten)
                .HasColumnName("RegEKPreisSucheSNBeachten");
            // OutlookTerminBeschreibung takes the full 4000-character width.
            builder.Property(q => q.OutlookTerminBeschreibung)
                .HasColumnName("RegOutlookTerminBeschreibung")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            builder.Property(q => q.VorKalkalkulationBerechnung)
                .HasColumnName("RegVorKalkalkulationBerechnung");
            builder.Property(q => q.StplID3)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // RegFremdbearbRegID backs the Register_RegFremdbearbRegID navigation.
            builder.Property(q => q.RegFremdbearbRegID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.LegDocArchivieren)
                .HasColumnName("RegLegDocArchivieren");
            builder.Property(q => q.AktivitaetenDuplizieren)
                .HasColumnName("RegAktivitaetenDuplizieren");
            builder.Property(q => q.StGrpAusRTVorschlagen)
                .HasColumnName("RegStGrpAusRTVorschlagen");
            builder.Property(q => q.ZahlMandTyp)
                .HasColumnName("RegZahlMandTyp");
            builder.Property(q => q.OutlookAufgabenBetref)
                .HasColumnName("RegOutlookAufgabenBetref")
                .HasColumnType("Varchar2")
                .HasMaxLength(200);
            builder.Property(q => q.OutlookAufgabenNotiz)
                .HasColumnName("RegOutlookAufgabenNotiz")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);
            builder.Property(q => q.StuExplAlleFrage)
                .HasColumnName("RegStuExplAlleFrage");
            // The Tck and Akt ID columns from here to AktArtID are the foreign keys of the Teams_,
            // SMZustaende_, SMFakturierArten_, Mitarbeiter_ and AktivitaetenArten relationships at
            // the end.
            builder.Property(q => q.TckTeamID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.TckSMZustandID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.TckSMFakArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AktSMZustandID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AktSMFakArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.TckMitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.TckVerantwMitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AktMitArbID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.AktArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.RegZusFeldDefIDPreissuche)
                .HasColumnType("Char")
                .HasMaxLength(14);
            // PreisVorschlagProzedurMakro takes the full 4000-character Varchar2 width.
            builder.Property(q => q.PreisVorschlagProzedurMakro)
                .HasColumnName("RegPreisVorschlagProzedurMakro")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            builder.Property(q => q.ZinsBerechnungAuf)
                .HasColumnName("RegZinsBerechnungAuf");
            builder.Property(q => q.NummerStart)
                .HasColumnName("RegNummerStart");
            builder.Property(q => q.LgsBezugAufFatturaElettroni)
                .HasColumnName("RegLgsBezugAufFatturaElettroni");
            builder.Property(q => q.Template)
                .HasColumnName("RegTemplate");
            builder.Property(q => q.SMVertrArtPeriode)
                .HasColumnName("RegSMVertrArtPeriode");
            builder.Property(q => q.WarnHoleRegNumber)
                .HasColumnName("RegWarnHoleRegNumber");
            // AufregFilter and FakSchabFilter are unbounded Clob columns.
            builder.Property(q => q.AufregFilter)
                .HasColumnName("RegAufregFilter")
                .HasColumnType("Clob");
            builder.Property(q => q.FakSchabFilter)
                .HasColumnName("RegFakSchabFilter")
                .HasColumnType("Clob");
            builder.Property(q => q.EKSchabID)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.FakSchabIDEingang)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.VKTransportIDEingang)
                .HasColumnType("Char")
                .HasMaxLength(14);
            builder.Property(q => q.OffenePosten)
                .HasColumnName("RegOffenePosten");
            builder.Property(q => q.KontrolleMengeSonderpreise)
                .HasColumnName("RegKontrolleMengeSonderpreise");
            builder.Property(q => q.KontrolleMwstNummer)
                .HasColumnName("RegKontrolleMwstNummer");
            // EKPreisVorschlagMakro mirrors the width of PreisVorschlagProzedurMakro.
            builder.Property(q => q.EKPreisVorschlagMakro)
                .HasColumnName("RegEKPreisVorschlagMakro")
                .HasColumnType("Varchar2")
                .HasMaxLength(4000);
            // EKPreisVorschlagProzedur mirrors the 30-character limit of PreisVorschlagProzedur.
            builder.Property(q => q.EKPreisVorschlagProzedur)
                .HasColumnName("RegEKPreisVorschlagProzedur")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            // Each block from here on is a many-to-one reference. HasOne names the navigation on
            // RegisterDb, WithMany() with no argument leaves the other side without a collection,
            // and HasForeignKey uses the already-mapped ID property. Whether a reference is
            // required, and its delete behavior, come from EF Core conventions and the FK
            // property's nullability. A navigation is filled only when a query loads it, but the
            // FK column is read with every row.
            builder.HasOne(q => q.Adressen_AdrID1)
              .WithMany()
              .HasForeignKey(q => q.AdrID1);

            builder.HasOne(q => q.Adressen_AdrID2)
              .WithMany()
              .HasForeignKey(q => q.AdrID2);

            builder.HasOne(q => q.Adressen_AdrID3)
              .WithMany()
              .HasForeignKey(q => q.AdrID3);

            // The five Register_ navigations each use a separate FK property. Because the FKs are
            // distinct, EF Core keeps them as five independent relationships rather than trying to
            // pair them.
            builder.HasOne(q => q.Register_RegVerbundeneRegID)
              .WithMany()
              .HasForeignKey(q => q.RegVerbundeneRegID);

            builder.HasOne(q => q.Depots_DepotID1)
              .WithMany()
              .HasForeignKey(q => q.DepotID1);

            builder.HasOne(q => q.Depots_DepotID2)
              .WithMany()
              .HasForeignKey(q => q.DepotID2);

            builder.HasOne(q => q.Depots_DepotID3)
              .WithMany()
              .HasForeignKey(q => q.DepotID3);

            // Kunden uses KunID. The second Kunden-named navigation, for Gratisware, uses
            // KunRechnTraegerIDGratisware, so the two never share a key.
            builder.HasOne(q => q.Kunden)
              .WithMany()
              .HasForeignKey(q => q.KunID);

            builder.HasOne(q => q.Register_RegVerbundeneExtRegID)
              .WithMany()
              .HasForeignKey(q => q.RegVerbundeneExtRegID);

            builder.HasOne(q => q.Register_RegVerbundeneIntRegID)
              .WithMany()
              .HasForeignKey(q => q.RegVerbundeneIntRegID);

            builder.HasOne(q => q.Register_RegVorigesRegID)
              .WithMany()
              .HasForeignKey(q => q.RegVorigesRegID);

            // Null or unset KunRechnTraegerIDGratisware simply leaves this navigation empty.
            builder.HasOne(q => q.Kunden_KunRechnTraegerIDGratisware)
              .WithMany()
              .HasForeignKey(q => q.KunRechnTraegerIDGratisware);

            // The three Artikel_ navigations each read a different FK column, which allows up to
            // three distinct referenced rows.
            builder.HasOne(q => q.Artikel_ArtidRundungsdiffPrj)
              .WithMany()
              .HasForeignKey(q => q.ArtidRundungsdiffPrj);

            builder.HasOne(q => q.Artikel_VerrechnungsArtID)
              .WithMany()
              .HasForeignKey(q => q.VerrechnungsArtID);

            builder.HasOne(q => q.Artikel_ArtIDAbschlagszahlung)
              .WithMany()
              .HasForeignKey(q => q.ArtIDAbschlagszahlung);

            builder.HasOne(q => q.Register_RegFremdbearbRegID)
              .WithMany()
              .HasForeignKey(q => q.RegFremdbearbRegID);

            // Teams_TckTeamID is the only relationship here that uses a Teams-named navigation.
            builder.HasOne(q => q.Teams_TckTeamID)
              .WithMany()
              .HasForeignKey(q => q.TckTeamID);

            // SMZustaende_ and SMFakturierArten_ navigations each appear twice, once for the Tck
            // columns and once for the Akt columns, separated by their FK properties.
            builder.HasOne(q => q.SMZustaende_TckSMZustandID)
              .WithMany()
              .HasForeignKey(q => q.TckSMZustandID);

            builder.HasOne(q => q.SMFakturierArten_TckSMFakArtID)
              .WithMany()
              .HasForeignKey(q => q.TckSMFakArtID);

            builder.HasOne(q => q.SMZustaende_AktSMZustandID)
              .WithMany()
              .HasForeignKey(q => q.AktSMZustandID);

            builder.HasOne(q => q.SMFakturierArten_AktSMFakArtID)
              .WithMany()
              .HasForeignKey(q => q.AktSMFakArtID);

            // The three Mitarbeiter_ navigations use TckMitArbID, TckVerantwMitArbID and
            // AktMitArbID respectively.
            builder.HasOne(q => q.Mitarbeiter_TckMitArbID)
              .WithMany()
              .HasForeignKey(q => q.TckMitArbID);

            builder.HasOne(q => q.Mitarbeiter_TckVerantwMitArbID)
              .WithMany()
              .HasForeignKey(q => q.TckVerantwMitArbID);

            builder.HasOne(q => q.Mitarbeiter_AktMitArbID)
              .WithMany()
              .HasForeignKey(q => q.AktMitArbID);

            // AktivitaetenArten is the only navigation without a suffix naming its key; its FK is
            // AktArtID.
            builder.HasOne(q => q.AktivitaetenArten)
              .WithMany()
              .HasForeignKey(q => q.AktArtID);
        }
    }
}
