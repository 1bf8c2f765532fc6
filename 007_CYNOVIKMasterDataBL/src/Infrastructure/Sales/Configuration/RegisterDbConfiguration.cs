/*
 * Maps the RegisterDb entity onto the REGISTER table of an Oracle database for Entity Framework
 * Core, using Oracle store types such as Char, Varchar2 and Clob. The single Configure method
 * first sets the table and the key. It then gives each scalar column its store type, length and
 * column name, and finally declares the single-valued references from a register row to other
 * entities through its ID columns. EF Core runs it while building the model, so everything here is
 * read once per model and then shapes queries, inserts, updates and migrations. The order of the
 * calls does not matter to EF Core, because each call adds to the same entity type metadata; the
 * relationship calls reuse the key properties typed earlier.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection.Metadata;
using CYNOVIK.MasterData.BL.Infrastructure.Sales;
using CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.Extensions.Options;
using JalraRo.Core.BL;
using JalraRo.Core.BL.EntityFrameworkCore;


namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the RegisterDb mapping lives outside the DbContext.
    /// It takes effect only once it is applied to a ModelBuilder, for example through
    /// ApplyConfiguration.
    /// </summary>
    public class RegisterDbConfiguration: IEntityTypeConfiguration<RegisterDb> 
    {
            /// <summary>
            /// Returns nothing and holds no state; each call only adds facets and relationships to
            /// the entity type that the builder wraps.
            /// </summary>
            public void Configure(EntityTypeBuilder<RegisterDb> builder)
            {
                // Without this call EF Core would name the table after the DbSet property or the
                // class, and the entity would not meet the REGISTER table.
                builder.ToTable("REGISTER");

            // ID alone is the primary key, so any relationship that targets RegisterDb without
            // naming a principal key joins on this column.
            builder.HasKey(x => x.ID);
            // The key is stored in column RegID as a fixed-length Char of 14, and
            // RadixNewIdValueGenerator is registered as the value generator for it, so EF Core
            // asks that generator for the key value when a row is added. Whatever the generator
            // returns has to fit these 14 characters, or Oracle rejects the insert.
            builder.Property(x => x.ID).HasValueGenerator<RadixNewIdValueGenerator>().HasColumnType("Char").HasMaxLength(14).HasColumnName("RegID");
            // FirmaID has no HasColumnName, so by convention its column is also named FirmaID. It
            // is only three characters wide and is a different column from RegFirmaID further
            // down, which is 14 wide.
            builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // Properties that only get a column name keep the store type EF Core infers from their
            // CLR type; Art is read from and written to RegArt.
            builder.Property(x => x.Art).HasColumnName("RegArt");
            // Scalar attributes carry the Reg prefix in the database but not in C#, so a LINQ
            // filter on Kode is translated to RegKode. Char(10) is fixed length, and Oracle pads
            // shorter values with blanks.
            builder.Property(x => x.Kode).HasColumnType("Char").HasMaxLength(10).HasColumnName("RegKode");
            // The three description columns are Varchar2 of 50 each; HasMaxLength records that
            // length as the property's facet in the model.
            builder.Property(x => x.Bezeichnung1).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("RegBezeichnung1");
            builder.Property(x => x.Bezeichnung2).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("RegBezeichnung2");
            builder.Property(x => x.Bezeichnung3).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("RegBezeichnung3");
            builder.Property(x => x.Kuerzel).HasColumnType("Char").HasMaxLength(5).HasColumnName("RegKuerzel");
            builder.Property(x => x.DruckDokErforderlich).HasColumnName("RegDruckDokErforderlich");
            builder.Property(x => x.DruckRegErforderlich).HasColumnName("RegDruckRegErforderlich");
            // AdrID1 to AdrID3, like most ID columns here, are Char(14), the same width as the
            // RegID key. Their columns keep the property names, and the relationship calls below
            // use them as foreign keys.
            builder.Property(x => x.AdrID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AdrID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AdrID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.NummerArt).HasColumnName("RegNummerArt");
            // A property that already starts with Reg, such as RegGrpID, needs no HasColumnName
            // because the convention maps it to a column of the same name. No navigation is
            // declared for it in this method.
            builder.Property(x => x.RegGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Gesperrt).HasColumnName("RegGesperrt");
            builder.Property(x => x.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("RegBemerkung");
            builder.Property(x => x.Inaktiv).HasColumnName("RegInaktiv");
            // UpdateCnt is a concurrency token. On SaveChanges, EF Core adds its original value to
            // the WHERE clause of every UPDATE and DELETE for a register row. If no row matches,
            // it throws DbUpdateConcurrencyException instead of overwriting. The check only
            // catches a conflict when UpdateCnt differs between the read and the write.
            builder.Property(x => x.UpdateCnt).IsConcurrencyToken(true);
            // CreateUser and UpdateUser use the same Char(14) width as the ID columns, but no
            // relationship is declared for them here.
            builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
            // RegVerbundeneRegID, RegVerbundeneExtRegID, RegVerbundeneIntRegID, RegVorigesRegID
            // and RegFremdbearbRegID are each plain Char(14) columns here. Each later gets its own
            // navigation whose name starts with Register_.
            builder.Property(x => x.RegVerbundeneRegID).HasColumnType("Char").HasMaxLength(14);
            // DepotID1 to DepotID3, like TxtID, WerkID, LiefID and several other ID columns, are
            // typed here but get no HasOne call, so in this method they stay plain columns without
            // a navigation.
            builder.Property(x => x.DepotID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DepotID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DepotID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.TxtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DokGruppeID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.WerkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LagerSchabID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LagerSchabID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DruckTitel).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("RegDruckTitel");
            builder.Property(x => x.PreisVorschlag).HasColumnName("RegPreisVorschlag");
            builder.Property(x => x.PreisArt).HasColumnName("RegPreisArt");
            builder.Property(x => x.PreisEingabeInkl).HasColumnName("RegPreisEingabeInkl");
            builder.Property(x => x.Gesamtpreis).HasColumnName("RegGesamtpreis");
            // KorrSprID is renamed to RegKorrSprID and, like FirmaID and ExternSeqID, is only
            // three characters wide.
            builder.Property(x => x.KorrSprID).HasColumnType("Char").HasMaxLength(3).HasColumnName("RegKorrSprID");
            builder.Property(x => x.ProvisionsListe).HasColumnName("RegProvisionsListe");
            builder.Property(x => x.SortierungBewegungen).HasColumnName("RegSortierungBewegungen");
            builder.Property(x => x.FraID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VersMittelID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VersArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LiefBedID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AutoKolli).HasColumnName("RegAutoKolli");
            builder.Property(x => x.AutoGewicht).HasColumnName("RegAutoGewicht");
            builder.Property(x => x.AutoVolumen).HasColumnName("RegAutoVolumen");
            // The three status lines are Varchar2 of 500 each, the same length as RegBemerkung.
            builder.Property(x => x.Statuszeile1).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("RegStatuszeile1");
            builder.Property(x => x.Statuszeile2).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("RegStatuszeile2");
            builder.Property(x => x.Statuszeile3).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("RegStatuszeile3");
            builder.Property(x => x.LiefID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KunID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RegVerbundeneExtRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProdExtern).HasColumnName("RegProdExtern");
            builder.Property(x => x.ZeilenNrJeJahr).HasColumnName("RegZeilenNrJeJahr");
            builder.Property(x => x.RegVidDruckID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RegMwStGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VidFolge).HasColumnName("RegVidFolge");
            builder.Property(x => x.AutomVerbundeneReg).HasColumnName("RegAutomVerbundeneReg");
            builder.Property(x => x.RegVerbundeneIntRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EKPreisSuche).HasColumnName("RegEKPreisSuche");
            builder.Property(x => x.NummerSperren).HasColumnName("RegNummerSperren");
            builder.Property(x => x.VKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EKTransportID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.DatumKontrolleWarnung).HasColumnName("RegDatumKontrolleWarnung");
            builder.Property(x => x.Kontrolle0Mengen).HasColumnName("RegKontrolle0Mengen");
            builder.Property(x => x.SektionEasyAzi).HasColumnName("RegSektionEasyAzi");
            builder.Property(x => x.NummerAnzeigen).HasColumnName("RegNummerAnzeigen");
            builder.Property(x => x.ProvBuchung).HasColumnName("RegProvBuchung");
            builder.Property(x => x.BuchSchabID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BuchSchabID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.BuchSchabID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.PreisDatum).HasColumnName("RegPreisDatum");
            builder.Property(x => x.PreisNurMitMenge).HasColumnName("RegPreisNurMitMenge");
            builder.Property(x => x.RegMwStPlafGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AutoMenge).HasColumnName("RegAutoMenge");
            // VertrLabel is a fixed-length Char(10), so Oracle stores a shorter label padded with
            // blanks.
            builder.Property(x => x.VertrLabel).HasColumnType("Char").HasMaxLength(10).HasColumnName("RegVertrLabel");
            builder.Property(x => x.FakSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.TicketBeschreibung).HasColumnName("RegTicketBeschreibung");
            builder.Property(x => x.Extern).HasColumnName("RegExtern");
            // ExternSeqID gets both a Reg-prefixed column name and a width of 3, unlike the
            // 14-character ID columns around it.
            builder.Property(x => x.ExternSeqID).HasColumnType("Char").HasMaxLength(3).HasColumnName("RegExternSeqID");
            builder.Property(x => x.NummerGlobal).HasColumnName("RegNummerGlobal");
            builder.Property(x => x.EKPreisSchlID).HasColumnType("Char").HasMaxLength(14);
            // Clob columns get no HasMaxLength, since an Oracle character large object has no
            // declared length. KopfTextFilterung is a Clob, while its companion
            // KopfTextWhereKlausel below is a bounded Varchar2.
            builder.Property(x => x.KopfTextFilterung).HasColumnType("Clob").HasColumnName("RegKopfTextFilterung");
            // 4000 is the largest Varchar2 length under Oracle's standard string size limit, so
            // text longer than that only fits the Clob columns.
            builder.Property(x => x.KopfTextWhereKlausel).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("RegKopfTextWhereKlausel");
            builder.Property(x => x.FussTextFilterung).HasColumnType("Clob").HasColumnName("RegFussTextFilterung");
            builder.Property(x => x.FussTextWhereKlausel).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("RegFussTextWhereKlausel");
            builder.Property(x => x.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AufwandKoaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KondominiumVorsteuer).HasColumnName("RegKondominiumVorsteuer");
            builder.Property(x => x.KontrolleAngebote).HasColumnName("RegKontrolleAngebote");
            builder.Property(x => x.BuchSchabID4).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProdAuftragAutomatisch).HasColumnName("RegProdAuftragAutomatisch");
            builder.Property(x => x.StplID1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.StplID2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.StGrpID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MaSpTyp).HasColumnName("RegMaSpTyp");
            builder.Property(x => x.LGLagerSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Poolvertrag).HasColumnName("RegPoolvertrag");
            builder.Property(x => x.OutlookTerminText).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("RegOutlookTerminText");
            builder.Property(x => x.RegVorigesRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MwStKodeManuellCheck).HasColumnName("RegMwStKodeManuellCheck");
            builder.Property(x => x.Gratisware).HasColumnName("RegGratisware");
            builder.Property(x => x.MwStIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KoaIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KoeIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VtsIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZktrIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KunRechnTraegerIDGratisware).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ZahlungKontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
            // RegFirmaID is a separate column from FirmaID: it keeps its property name and is 14
            // characters wide instead of 3.
            builder.Property(x => x.RegFirmaID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MaterialAuftrag).HasColumnName("RegMaterialAuftrag");
            builder.Property(x => x.ArchAktenkuerzel).HasColumnType("Varchar2").HasMaxLength(50).HasColumnName("RegArchAktenkuerzel");
            builder.Property(x => x.ArtidRundungsdiffPrj).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RegArchReportID).HasColumnType("Char").HasMaxLength(14);
            // The archive export path gets the full 4000 Varchar2 length, unlike the 50-character
            // ArchAktenkuerzel above.
            builder.Property(x => x.ArchExportPfad).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("RegArchExportPfad");
            builder.Property(x => x.BereichID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LagerSchabIDUmbuchungProd).HasColumnType("Char").HasMaxLength(14);
            // TransFilter is the next Clob column; like the others it is mapped with a
            // Reg-prefixed name and no length.
            builder.Property(x => x.TransFilter).HasColumnType("Clob").HasColumnName("RegTransFilter");
            builder.Property(x => x.LagerSchabIDAusschuss).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.ProdStuVariante).HasColumnName("RegProdStuVariante");
            builder.Property(x => x.PSPVorlID).HasColumnType("Char").HasMaxLength(14);
            // PreisVorschlagProzedur allows only 30 characters, while PreisVorschlagProzedurMakro
            // further down allows 4000.
            builder.Property(x => x.PreisVorschlagProzedur).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("RegPreisVorschlagProzedur");
            builder.Property(x => x.AngZeileUebernehmen).HasColumnName("RegAngZeileUebernehmen");
            builder.Property(x => x.AufZeileUebernehmen).HasColumnName("RegAufZeileUebernehmen");
            builder.Property(x => x.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.Checklisten).HasColumnName("RegChecklisten");
            builder.Property(x => x.ChkID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.KeineReservierung).HasColumnName("RegKeineReservierung");
            builder.Property(x => x.VerrechnungsArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EKPreisUeberLiefProv).HasColumnName("RegEKPreisUeberLiefProv");
            builder.Property(x => x.PreisSchlIDPreisZuschlag1).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.PreisSchlIDPreisZuschlag2).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.PreisSchlIDPreisZuschlag3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.MwStVorschlagIntDienstLeist).HasColumnName("RegMwStVorschlagIntDienstLeist");
            builder.Property(x => x.ArtIDAbschlagszahlung).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.EKPreisSucheSNBeachten).HasColumnName("RegEKPreisSucheSNBeachten");
            builder.Property(x => x.OutlookTerminBeschreibung).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("RegOutlookTerminBeschreibung");
            builder.Property(x => x.VorKalkalkulationBerechnung).HasColumnName("RegVorKalkalkulationBerechnung");
            builder.Property(x => x.StplID3).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RegFremdbearbRegID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.LegDocArchivieren).HasColumnName("RegLegDocArchivieren");
            builder.Property(x => x.AktivitaetenDuplizieren).HasColumnName("RegAktivitaetenDuplizieren");
            builder.Property(x => x.StGrpAusRTVorschlagen).HasColumnName("RegStGrpAusRTVorschlagen");
            builder.Property(x => x.ZahlMandTyp).HasColumnName("RegZahlMandTyp");
            builder.Property(x => x.OutlookAufgabenBetref).HasColumnType("Varchar2").HasMaxLength(200).HasColumnName("RegOutlookAufgabenBetref");
            builder.Property(x => x.OutlookAufgabenNotiz).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("RegOutlookAufgabenNotiz");
            builder.Property(x => x.StuExplAlleFrage).HasColumnName("RegStuExplAlleFrage");
            builder.Property(x => x.TckTeamID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.TckSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.TckSMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AktSMZustandID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AktSMFakArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.TckMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.TckVerantwMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AktMitArbID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.AktArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.RegZusFeldDefIDPreissuche).HasColumnType("Char").HasMaxLength(14);
            // This 4000-character column pairs with the 30-character PreisVorschlagProzedur above,
            // and the same pairing is repeated for the EK columns at the end of the scalar list.
            builder.Property(x => x.PreisVorschlagProzedurMakro).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("RegPreisVorschlagProzedurMakro");
            builder.Property(x => x.ZinsBerechnungAuf).HasColumnName("RegZinsBerechnungAuf");
            builder.Property(x => x.NummerStart).HasColumnName("RegNummerStart");
            builder.Property(x => x.LgsBezugAufFatturaElettroni).HasColumnName("RegLgsBezugAufFatturaElettroni");
            builder.Property(x => x.Template).HasColumnName("RegTemplate");
            builder.Property(x => x.SMVertrArtPeriode).HasColumnName("RegSMVertrArtPeriode");
            builder.Property(x => x.WarnHoleRegNumber).HasColumnName("RegWarnHoleRegNumber");
            // AufregFilter and FakSchabFilter are Clob columns, so their filter text is not
            // limited by a declared length.
            builder.Property(x => x.AufregFilter).HasColumnType("Clob").HasColumnName("RegAufregFilter");
            builder.Property(x => x.FakSchabFilter).HasColumnType("Clob").HasColumnName("RegFakSchabFilter");
            builder.Property(x => x.EKSchabID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.FakSchabIDEingang).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.VKTransportIDEingang).HasColumnType("Char").HasMaxLength(14);
            builder.Property(x => x.OffenePosten).HasColumnName("RegOffenePosten");
            builder.Property(x => x.KontrolleMengeSonderpreise).HasColumnName("RegKontrolleMengeSonderpreise");
            builder.Property(x => x.KontrolleMwstNummer).HasColumnName("RegKontrolleMwstNummer");
            builder.Property(x => x.EKPreisVorschlagMakro).HasColumnType("Varchar2").HasMaxLength(4000).HasColumnName("RegEKPreisVorschlagMakro");
            // Mirrors PreisVorschlagProzedur: a 30-character Varchar2 next to the 4000-character
            // EKPreisVorschlagMakro.
            builder.Property(x => x.EKPreisVorschlagProzedur).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("RegEKPreisVorschlagProzedur");
            // A register row references at most one principal through each of these relationships.
            // WithMany() without an argument means the principal has no collection navigation back
            // to the register. Naming the foreign key property makes EF Core use the AdrID1 column
            // instead of creating a shadow key. The three address navigations stay distinct
            // because each names its own navigation and key column.
            builder.HasOne(q => q.Adressen_AdrID1).WithMany().HasForeignKey(q => q.AdrID1); 
            // No OnDelete call is made in this method, so the delete behaviour for each
            // relationship follows EF Core's default, which depends on whether the key property is
            // nullable.
            builder.HasOne(q => q.Adressen_AdrID2).WithMany().HasForeignKey(q => q.AdrID2); 
            builder.HasOne(q => q.Adressen_AdrID3).WithMany().HasForeignKey(q => q.AdrID3); 
            // Register_RegVerbundeneRegID and the other Register_ navigations below name no
            // principal key, so they join on the principal's primary key. Their Char(14) columns
            // must therefore match that key's type.
            builder.HasOne(q => q.Register_RegVerbundeneRegID).WithMany().HasForeignKey(q => q.RegVerbundeneRegID); 
            // The document state and document group navigations carry no suffix, because each is
            // reached through a single key column.
            builder.HasOne(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID); 
            builder.HasOne(q => q.DokumenteGruppen).WithMany().HasForeignKey(q => q.DokGruppeID); 
            // Navigations with the LagerSchablonen_ prefix use five different key columns:
            // LagerSchabID1, LagerSchabID2, LGLagerSchabID, LagerSchabIDUmbuchungProd and
            // LagerSchabIDAusschuss. Naming each key keeps them as five separate relationships
            // instead of leaving their pairing to convention.
            builder.HasOne(q => q.LagerSchablonen_LagerSchabID1).WithMany().HasForeignKey(q => q.LagerSchabID1); 
            builder.HasOne(q => q.LagerSchablonen_LagerSchabID2).WithMany().HasForeignKey(q => q.LagerSchabID2); 
            // KunID's navigation is named Kunden without a suffix; KunRechnTraegerIDGratisware
            // gets its own navigation further down.
            builder.HasOne(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID); 
            builder.HasOne(q => q.Register_RegVerbundeneExtRegID).WithMany().HasForeignKey(q => q.RegVerbundeneExtRegID); 
            builder.HasOne(q => q.Register_RegVerbundeneIntRegID).WithMany().HasForeignKey(q => q.RegVerbundeneIntRegID); 
            // The VK transport column gets a navigation, but EKTransportID, mapped above with the
            // same width, does not.
            builder.HasOne(q => q.VKTransportgruende).WithMany().HasForeignKey(q => q.VKTransportID); 
            builder.HasOne(q => q.FakturierSchablonen).WithMany().HasForeignKey(q => q.FakSchabID); 
            // AufwandsKontoID gets a navigation, while the neighbouring AufwandKoaID stays a plain
            // column.
            builder.HasOne(q => q.Konten_AufwandsKontoID).WithMany().HasForeignKey(q => q.AufwandsKontoID); 
            builder.HasOne(q => q.LagerSchablonen_LGLagerSchabID).WithMany().HasForeignKey(q => q.LGLagerSchabID); 
            builder.HasOne(q => q.Register_RegVorigesRegID).WithMany().HasForeignKey(q => q.RegVorigesRegID); 
            // Among the Gratisware columns, MwSt, Konto, Koe, Zktr, KunRechnTraeger and
            // ZahlungKonto get navigations, while KoaIDGratisware and VtsIDGratisware stay plain
            // columns.
            builder.HasOne(q => q.MwStKodes_MwStIDGratisware).WithMany().HasForeignKey(q => q.MwStIDGratisware); 
            builder.HasOne(q => q.Konten_KontoIDGratisware).WithMany().HasForeignKey(q => q.KontoIDGratisware); 
            builder.HasOne(q => q.Kostenebenen_KoeIDGratisware).WithMany().HasForeignKey(q => q.KoeIDGratisware); 
            builder.HasOne(q => q.Zusatzkostentraeger_ZktrIDGratisware).WithMany().HasForeignKey(q => q.ZktrIDGratisware); 
            builder.HasOne(q => q.Kunden_KunRechnTraegerIDGratisware).WithMany().HasForeignKey(q => q.KunRechnTraegerIDGratisware); 
            builder.HasOne(q => q.Konten_ZahlungKontoIDGratisware).WithMany().HasForeignKey(q => q.ZahlungKontoIDGratisware); 
            // Three navigations with the Artikel_ prefix follow, one for each of
            // ArtidRundungsdiffPrj, VerrechnungsArtID and ArtIDAbschlagszahlung.
            builder.HasOne(q => q.Artikel_ArtidRundungsdiffPrj).WithMany().HasForeignKey(q => q.ArtidRundungsdiffPrj); 
            builder.HasOne(q => q.LagerSchablonen_LagerSchabIDUmbuchungProd).WithMany().HasForeignKey(q => q.LagerSchabIDUmbuchungProd); 
            builder.HasOne(q => q.LagerSchablonen_LagerSchabIDAusschuss).WithMany().HasForeignKey(q => q.LagerSchabIDAusschuss); 
            builder.HasOne(q => q.Artikel_VerrechnungsArtID).WithMany().HasForeignKey(q => q.VerrechnungsArtID); 
            builder.HasOne(q => q.Artikel_ArtIDAbschlagszahlung).WithMany().HasForeignKey(q => q.ArtIDAbschlagszahlung); 
            builder.HasOne(q => q.Register_RegFremdbearbRegID).WithMany().HasForeignKey(q => q.RegFremdbearbRegID); 
            // The ticket and activity staff columns each get a Mitarbeiter_ navigation, while the
            // related Zustand, FakArt, Team and AktArt IDs stay plain columns.
            builder.HasOne(q => q.Mitarbeiter_TckMitArbID).WithMany().HasForeignKey(q => q.TckMitArbID); 
            builder.HasOne(q => q.Mitarbeiter_TckVerantwMitArbID).WithMany().HasForeignKey(q => q.TckVerantwMitArbID); 
            builder.HasOne(q => q.Mitarbeiter_AktMitArbID).WithMany().HasForeignKey(q => q.AktMitArbID); 
            // The Eingang columns mirror FakSchabID and VKTransportID, each with its own
            // navigation.
            builder.HasOne(q => q.FakturierSchablonen_FakSchabIDEingang).WithMany().HasForeignKey(q => q.FakSchabIDEingang); 
            // EKSchabID, mapped above with the same width, gets no navigation in this method.
            builder.HasOne(q => q.VKTransportgruende_VKTransportIDEingang).WithMany().HasForeignKey(q => q.VKTransportIDEingang); 
        }
    }
}
