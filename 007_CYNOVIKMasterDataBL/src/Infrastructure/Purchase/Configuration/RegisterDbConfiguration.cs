/*
 * Maps the RegisterDb entity onto the REGISTER table for EF Core. The model builder calls
 * Configure once while building the model. It sets the table, the primary key and its generated
 * ID, then each property's column name, type and width. Last, it marks a concurrency token and
 * defines ten optional-style lookups from register rows to other entities through ID columns.
 * Nothing here runs per query: the result is fixed model metadata, which every later read and save
 * of RegisterDb goes through.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase.Configuration
{
    /// <summary>
    /// EF Core finds this class as an IEntityTypeConfiguration&lt;RegisterDb&gt;, either by
    /// assembly scanning or an explicit ApplyConfiguration call. It has no state, so one instance
    /// can configure the model.
    /// </summary>
    public class RegisterDbConfiguration : IEntityTypeConfiguration<RegisterDb>
    {
        /// <summary>
        /// All settings are made on the one builder. Later calls for the same property add to
        /// earlier ones rather than replacing them, so a property's name, type and length may be
        /// split across a chained call.
        /// </summary>
        public void Configure(EntityTypeBuilder<RegisterDb> builder)
        {
            // Without this the table name would come from the DbSet name or the class name, so
            // queries would target a different table.
            builder.ToTable("REGISTER");

            // The string overload takes the CLR property name "ID", not the column name. The key
            // is therefore still the RegID column mapped just below.
            builder.HasKey(nameof(RegisterDb.ID));

            // The key lives in column RegID as a 14-character Char. New rows get their ID from
            // RadixNewIdValueGenerator, which EF Core invokes when a new entity is added with the
            // key still at its default. An ID assigned before Add is kept. Every other ...ID
            // column below that points to a row uses the same Char width of 14, so values copied
            // from a key fit.
            builder.Property(q => q.ID).HasColumnName("RegID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
            // Some ID columns are only 3 characters wide. FirmaID is one of them, while RegFirmaID
            // further down is 14, so the two hold values of different widths and can't be swapped.
            builder.Property(q => q.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Properties given a column name follow the pattern of the property name with a Reg
            // prefix: Art goes to RegArt, Kode to RegKode. Properties with no HasColumnName keep
            // their own name as the column. For example, AdrID1 maps to column AdrID1 by EF Core
            // convention.
            builder.Property(q => q.Art).HasColumnName("RegArt");
            builder.Property(q => q.Kode).HasColumnName("RegKode").HasColumnType("Char").HasMaxLength(10);
            // Text columns are Varchar2 with an explicit width. Fixed codes are Char, which in
            // Oracle blank-pads shorter values to the full width, so a 3-letter code in a Char(10)
            // column comes back padded unless the provider trims it.
            builder.Property(q => q.Bezeichnung1).HasColumnName("RegBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Bezeichnung2).HasColumnName("RegBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Bezeichnung3).HasColumnName("RegBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.Kuerzel).HasColumnName("RegKuerzel").HasColumnType("Char").HasMaxLength(5);
            builder.Property(q => q.DruckDokErforderlich).HasColumnName("RegDruckDokErforderlich");
            builder.Property(q => q.DruckRegErforderlich).HasColumnName("RegDruckRegErforderlich");
            // The column type string carries no width, so the width comes only from HasMaxLength.
            // Changing one without the other leaves the model and the database describing
            // different sizes.
            builder.Property(q => q.AdrID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AdrID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.NummerArt).HasColumnName("RegNummerArt");
            builder.Property(q => q.RegGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Gesperrt).HasColumnName("RegGesperrt");
            // Remarks allow up to 500 characters. This is ten times the descriptions above, so
            // values moved between these fields can exceed the smaller column.
            builder.Property(q => q.Bemerkung).HasColumnName("RegBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Inaktiv).HasColumnName("RegInaktiv");
            // EF Core adds UpdateCnt's original value to the WHERE clause of each UPDATE and
            // DELETE for a register row. If another writer changed the value first, zero rows
            // match and SaveChanges throws DbUpdateConcurrencyException. Nothing in this
            // configuration increments the value, so conflicts are only seen if it changes on each
            // save.
            builder.Property(q => q.UpdateCnt).IsConcurrencyToken();
            // CreateUser and UpdateUser take 14-character IDs, the same width as the generated
            // keys, rather than free-text names.
            builder.Property(q => q.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // RegVerbundeneRegID is mapped here as a plain column and also used below as the
            // foreign key of a navigation. Both settings apply to the same column, so its width
            // must match the key of the row it points to.
            builder.Property(q => q.RegVerbundeneRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DepotID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DepotID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DepotID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.WerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LagerSchabID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LagerSchabID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DruckTitel).HasColumnName("RegDruckTitel").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.PreisVorschlag).HasColumnName("RegPreisVorschlag");
            builder.Property(q => q.PreisArt).HasColumnName("RegPreisArt");
            builder.Property(q => q.PreisEingabeInkl).HasColumnName("RegPreisEingabeInkl");
            builder.Property(q => q.Gesamtpreis).HasColumnName("RegGesamtpreis");
            // KorrSprID is renamed to RegKorrSprID and held at 3 characters. This differs from
            // most ...ID columns here, which keep their name and use 14.
            builder.Property(q => q.KorrSprID).HasColumnName("RegKorrSprID").HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.ProvisionsListe).HasColumnName("RegProvisionsListe");
            builder.Property(q => q.SortierungBewegungen).HasColumnName("RegSortierungBewegungen");
            builder.Property(q => q.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AutoKolli).HasColumnName("RegAutoKolli");
            builder.Property(q => q.AutoGewicht).HasColumnName("RegAutoGewicht");
            builder.Property(q => q.AutoVolumen).HasColumnName("RegAutoVolumen");
            builder.Property(q => q.Statuszeile1).HasColumnName("RegStatuszeile1").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Statuszeile2).HasColumnName("RegStatuszeile2").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.Statuszeile3).HasColumnName("RegStatuszeile3").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RegVerbundeneExtRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProdExtern).HasColumnName("RegProdExtern");
            builder.Property(q => q.ZeilenNrJeJahr).HasColumnName("RegZeilenNrJeJahr");
            builder.Property(q => q.RegVidDruckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RegMwStGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VidFolge).HasColumnName("RegVidFolge");
            builder.Property(q => q.AutomVerbundeneReg).HasColumnName("RegAutomVerbundeneReg");
            builder.Property(q => q.RegVerbundeneIntRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKPreisSuche).HasColumnName("RegEKPreisSuche");
            builder.Property(q => q.NummerSperren).HasColumnName("RegNummerSperren");
            builder.Property(q => q.VKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.DatumKontrolleWarnung).HasColumnName("RegDatumKontrolleWarnung");
            builder.Property(q => q.Kontrolle0Mengen).HasColumnName("RegKontrolle0Mengen");
            builder.Property(q => q.SektionEasyAzi).HasColumnName("RegSektionEasyAzi");
            builder.Property(q => q.NummerAnzeigen).HasColumnName("RegNummerAnzeigen");
            builder.Property(q => q.ProvBuchung).HasColumnName("RegProvBuchung");
            builder.Property(q => q.BuchSchabID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchSchabID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.BuchSchabID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisDatum).HasColumnName("RegPreisDatum");
            builder.Property(q => q.PreisNurMitMenge).HasColumnName("RegPreisNurMitMenge");
            builder.Property(q => q.RegMwStPlafGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AutoMenge).HasColumnName("RegAutoMenge");
            builder.Property(q => q.VertrLabel).HasColumnName("RegVertrLabel").HasColumnType("Char").HasMaxLength(10);
            builder.Property(q => q.FakSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TicketBeschreibung).HasColumnName("RegTicketBeschreibung");
            builder.Property(q => q.Extern).HasColumnName("RegExtern");
            // ExternSeqID gets the Reg prefix and a width of 3, so values of the 14-character key
            // width won't fit here.
            builder.Property(q => q.ExternSeqID).HasColumnName("RegExternSeqID").HasColumnType("Char").HasMaxLength(3);
            builder.Property(q => q.NummerGlobal).HasColumnName("RegNummerGlobal");
            builder.Property(q => q.EKPreisSchlID).HasColumnType("Char").HasMaxLength(14);
            // Clob columns take no max length: the text is stored as a large object. The paired
            // WhereKlausel column below is capped at 4000 characters.
            builder.Property(q => q.KopfTextFilterung).HasColumnName("RegKopfTextFilterung").HasColumnType("Clob");
            // Where-clause text is stored as Varchar2(4000). The header and footer filters each
            // pair a Clob column with a bounded text column.
            builder.Property(q => q.KopfTextWhereKlausel).HasColumnName("RegKopfTextWhereKlausel").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.FussTextFilterung).HasColumnName("RegFussTextFilterung").HasColumnType("Clob");
            builder.Property(q => q.FussTextWhereKlausel).HasColumnName("RegFussTextWhereKlausel").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KondominiumVorsteuer).HasColumnName("RegKondominiumVorsteuer");
            builder.Property(q => q.KontrolleAngebote).HasColumnName("RegKontrolleAngebote");
            builder.Property(q => q.BuchSchabID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProdAuftragAutomatisch).HasColumnName("RegProdAuftragAutomatisch");
            builder.Property(q => q.StplID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StplID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MaSpTyp).HasColumnName("RegMaSpTyp");
            builder.Property(q => q.LGLagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Poolvertrag).HasColumnName("RegPoolvertrag");
            builder.Property(q => q.OutlookTerminText).HasColumnName("RegOutlookTerminText").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.RegVorigesRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStKodeManuellCheck).HasColumnName("RegMwStKodeManuellCheck");
            builder.Property(q => q.Gratisware).HasColumnName("RegGratisware");
            builder.Property(q => q.MwStIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KoaIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KoeIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VtsIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ZktrIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KunRechnTraegerIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ZahlungKontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
            // RegFirmaID is 14 wide, unlike FirmaID's 3, and keeps its property name as the
            // column.
            builder.Property(q => q.RegFirmaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MaterialAuftrag).HasColumnName("RegMaterialAuftrag");
            builder.Property(q => q.ArchAktenkuerzel).HasColumnName("RegArchAktenkuerzel").HasColumnType("Varchar2").HasMaxLength(50);
            builder.Property(q => q.ArtidRundungsdiffPrj).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RegArchReportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ArchExportPfad).HasColumnName("RegArchExportPfad").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.BereichID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LagerSchabIDUmbuchungProd).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TransFilter).HasColumnName("RegTransFilter").HasColumnType("Clob");
            builder.Property(q => q.LagerSchabIDAusschuss).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.ProdStuVariante).HasColumnName("RegProdStuVariante");
            builder.Property(q => q.PSPVorlID).HasColumnType("Char").HasMaxLength(14);
            // The procedure name is limited to 30 characters. The macro variant further down
            // allows 4000, so the two fields are not interchangeable.
            builder.Property(q => q.PreisVorschlagProzedur).HasColumnName("RegPreisVorschlagProzedur").HasColumnType("Varchar2").HasMaxLength(30);
            builder.Property(q => q.AngZeileUebernehmen).HasColumnName("RegAngZeileUebernehmen");
            builder.Property(q => q.AufZeileUebernehmen).HasColumnName("RegAufZeileUebernehmen");
            builder.Property(q => q.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.Checklisten).HasColumnName("RegChecklisten");
            builder.Property(q => q.ChkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.KeineReservierung).HasColumnName("RegKeineReservierung");
            builder.Property(q => q.VerrechnungsArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKPreisUeberLiefProv).HasColumnName("RegEKPreisUeberLiefProv");
            builder.Property(q => q.PreisSchlIDPreisZuschlag1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisSchlIDPreisZuschlag2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.PreisSchlIDPreisZuschlag3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.MwStVorschlagIntDienstLeist).HasColumnName("RegMwStVorschlagIntDienstLeist");
            builder.Property(q => q.ArtIDAbschlagszahlung).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.EKPreisSucheSNBeachten).HasColumnName("RegEKPreisSucheSNBeachten");
            builder.Property(q => q.OutlookTerminBeschreibung).HasColumnName("RegOutlookTerminBeschreibung").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.VorKalkalkulationBerechnung).HasColumnName("RegVorKalkalkulationBerechnung");
            builder.Property(q => q.StplID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RegFremdbearbRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.LegDocArchivieren).HasColumnName("RegLegDocArchivieren");
            builder.Property(q => q.AktivitaetenDuplizieren).HasColumnName("RegAktivitaetenDuplizieren");
            builder.Property(q => q.StGrpAusRTVorschlagen).HasColumnName("RegStGrpAusRTVorschlagen");
            builder.Property(q => q.ZahlMandTyp).HasColumnName("RegZahlMandTyp");
            builder.Property(q => q.OutlookAufgabenBetref).HasColumnName("RegOutlookAufgabenBetref").HasColumnType("Varchar2").HasMaxLength(200);
            builder.Property(q => q.OutlookAufgabenNotiz).HasColumnName("RegOutlookAufgabenNotiz").HasColumnType("Varchar2").HasMaxLength(500);
            builder.Property(q => q.StuExplAlleFrage).HasColumnName("RegStuExplAlleFrage");
            builder.Property(q => q.TckTeamID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TckSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TckSMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktSMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TckMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.TckVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.AktArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.RegZusFeldDefIDPreissuche).HasColumnType("Char").HasMaxLength(14);
            // PreisVorschlagProzedurMakro uses the same 4000-character Varchar2 limit as the
            // where-clause fields and the export path.
            builder.Property(q => q.PreisVorschlagProzedurMakro).HasColumnName("RegPreisVorschlagProzedurMakro").HasColumnType("Varchar2").HasMaxLength(4000);
            builder.Property(q => q.ZinsBerechnungAuf).HasColumnName("RegZinsBerechnungAuf");
            builder.Property(q => q.NummerStart).HasColumnName("RegNummerStart");
            builder.Property(q => q.LgsBezugAufFatturaElettroni).HasColumnName("RegLgsBezugAufFatturaElettroni");
            builder.Property(q => q.Template).HasColumnName("RegTemplate");
            builder.Property(q => q.SMVertrArtPeriode).HasColumnName("RegSMVertrArtPeriode");
            builder.Property(q => q.WarnHoleRegNumber).HasColumnName("RegWarnHoleRegNumber");
            // AufregFilter and FakSchabFilter are Clob columns with no width, like TransFilter and
            // the header and footer filter texts.
            builder.Property(q => q.AufregFilter).HasColumnName("RegAufregFilter").HasColumnType("Clob");
            builder.Property(q => q.FakSchabFilter).HasColumnName("RegFakSchabFilter").HasColumnType("Clob");
            builder.Property(q => q.EKSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.FakSchabIDEingang).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.VKTransportIDEingang).HasColumnType("Char").HasMaxLength(14);
            builder.Property(q => q.OffenePosten).HasColumnName("RegOffenePosten");
            builder.Property(q => q.KontrolleMengeSonderpreise).HasColumnName("RegKontrolleMengeSonderpreise");
            // Properties with only a column name and no type, such as the flags and numbers in
            // this list, get the provider's default store type for their CLR type.
            builder.Property(q => q.KontrolleMwstNummer).HasColumnName("RegKontrolleMwstNummer");

            // Navigation properties
            builder.HasOne(q => q.Register_RegVerbundeneRegID)
                .WithMany()
                .HasForeignKey(q => q.RegVerbundeneRegID);

            // Each relationship here uses WithMany() with no argument, so the target entity has no
            // collection back to register rows. Only the navigation on RegisterDb exists, and the
            // foreign key joins to the target's primary key. Three such links run through three
            // different columns (Verbundene, VerbundeneExt, VerbundeneInt). Each needs its own
            // navigation so EF Core doesn't merge them into one relationship.
            builder.HasOne(q => q.Register_RegVerbundeneExtRegID)
                .WithMany()
                .HasForeignKey(q => q.RegVerbundeneExtRegID);

            builder.HasOne(q => q.Register_RegVerbundeneIntRegID)
                .WithMany()
                .HasForeignKey(q => q.RegVerbundeneIntRegID);

            // EKTransportID is linked to EKTransportgruende, but VKTransportID and
            // VKTransportIDEingang have no relationship in this configuration. Loading them gives
            // only the stored ID, and Include cannot follow them.
            builder.HasOne(q => q.EKTransportgruende)
                .WithMany()
                .HasForeignKey(q => q.EKTransportID);

            // RegVorigesRegID and RegFremdbearbRegID follow the same one-way pattern. When the
            // target row is loaded, EF Core fills the navigation by matching this column against
            // that entity's key.
            builder.HasOne(q => q.Register_RegVorigesRegID)
                .WithMany()
                .HasForeignKey(q => q.RegVorigesRegID);

            // Three links point at article rows through ArtidRundungsdiffPrj, VerrechnungsArtID
            // and ArtIDAbschlagszahlung. Each is 14 characters wide, so the stored value must
            // equal the target's primary key exactly.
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

            // EKSchabID links to EKSchablonen. Other template IDs such as FakSchabID,
            // FakSchabIDEingang and the LagerSchab and BuchSchab columns are plain values here and
            // are not joined.
            builder.HasOne(q => q.EKSchablonen)
                .WithMany()
                .HasForeignKey(q => q.EKSchabID);
        }
    }
}
