/*
 * Maps the FakturierSchablonenDb entity onto the FAKTURIERSCHABLONEN table for Entity Framework
 * Core. It sets each property's column name, database type and length. It also declares the
 * optional links from a row to other master data rows. Entity Framework reads it while building
 * the model, so it shapes the SQL for every query, insert and update on this table. The table's
 * primary key comes from a custom value generator, and a counter column detects lost updates. All
 * statements run in the single Configure method, and their order among themselves does not change
 * the resulting model.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

/// <summary>
/// Has no effect on its own. Entity Framework uses it only when the model builder applies it, for
/// example through ModelBuilder.ApplyConfiguration or an assembly scan. The entity type and its
/// navigation properties must already exist with the names used below.
/// </summary>
public class FakturierSchablonenDbConfiguration : IEntityTypeConfiguration<FakturierSchablonenDb>
{
    /// <summary>
    /// Entity Framework calls this once while building the model and normally caches the result.
    /// Changes here therefore change the mapping for the whole context type, not for a single
    /// query. Each call on the builder returns another builder for chaining. The "_ =" discards
    /// that return value and has no effect on the model.
    /// </summary>
    public void Configure(EntityTypeBuilder<FakturierSchablonenDb> builder)
    {
        // Every property below is read from and written to this one table.
        _ = builder.ToTable("FAKTURIERSCHABLONEN");

        // The key property is the identity Entity Framework uses to track instances and to build
        // UPDATE and DELETE WHERE clauses. It is also the target of the self-referencing foreign
        // key configured at the end.
        _ = builder.HasKey(x => x.ID);

        // The key is a fixed-width 14-character column named FakSchabID. When an entity is added
        // while its ID still holds the CLR default, Entity Framework asks RadixNewIdValueGenerator
        // for a value. It does this on Add, before SaveChanges, so the key is known client-side
        // straight away. An ID that is set explicitly is kept as given.
        _ = builder.Property(q => q.ID)
           .HasColumnName("FakSchabID")
           .HasColumnType("Char")
           .HasMaxLength(14)
           .HasValueGenerator<RadixNewIdValueGenerator>();

        //Company
        _ = builder.Property(q => q.FirmaID)
            .HasColumnType("Char")
            .HasMaxLength(3);

        // Properties given HasColumnName map to a column with the FakSchab prefix. Properties
        // without it, such as FirmaID above and the ID columns below, map by convention to a
        // column named exactly like the property. Renaming such a property therefore renames the
        // column Entity Framework expects.
        _ = builder.Property(q => q.Kode)
            .HasColumnName("FakSchabKode")
            .HasColumnType("Char")
            .HasMaxLength(10);

        // No column type is set here, so the provider derives one from the property's CLR type.
        // The same holds for the other settings below that only rename a column.
        _ = builder.Property(q => q.DokumentArt)
            .HasColumnName("FakSchabDokumentArt");

        // Max length feeds schema generation and parameter sizing. Entity Framework Core does not
        // truncate or reject a longer string before saving, so a 51-character value is left for
        // the database to refuse.
        _ = builder.Property(q => q.Bezeichnung1)
            .HasColumnName("FakSchabBezeichnung1")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        _ = builder.Property(q => q.Bezeichnung2)
            .HasColumnName("FakSchabBezeichnung2")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        _ = builder.Property(q => q.Bezeichnung3)
            .HasColumnName("FakSchabBezeichnung3")
            .HasColumnType("Varchar2")
            .HasMaxLength(50);

        // This and the other 14-character Char columns hold IDs of rows in other tables. In
        // standard SQL, Char is fixed-width, so a shorter value such as a 10-character ID is
        // stored padded with trailing blanks to 14.
        _ = builder.Property(q => q.VkKasRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VKLfsRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.MwStRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.AufRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Only the column is configured for this ID. No relationship is declared in this method,
        // so Entity Framework neither joins on it nor orders inserts by it.
        _ = builder.Property(q => q.BuchSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VKTransportID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.DepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.GegenDepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.WerkID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.FraID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VersMittelID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VersArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LiefID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.KunID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LiefBedID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Settings from here on only rename columns. Their stored type follows the CLR type of
        // each property.
        _ = builder.Property(q => q.ProvisionsListe)
            .HasColumnName("FakSchabProvisionsListe");

        _ = builder.Property(q => q.AutoMenge)
            .HasColumnName("FakSchabAutoMenge");

        _ = builder.Property(q => q.AutoLieferDatum)
            .HasColumnName("FakSchabAutoLieferDatum");

        _ = builder.Property(q => q.AutoKolli)
            .HasColumnName("FakSchabAutoKolli");

        _ = builder.Property(q => q.AutoGewicht)
            .HasColumnName("FakSchabAutoGewicht");

        _ = builder.Property(q => q.AutoVolumen)
            .HasColumnName("FakSchabAutoVolumen");

        _ = builder.Property(q => q.Gesamtpreis)
            .HasColumnName("FakSchabGesamtpreis");

        _ = builder.Property(q => q.LfsKomprimieren)
            .HasColumnName("FakSchabLfsKomprimieren");

        _ = builder.Property(q => q.EtikettenDrucken)
            .HasColumnName("FakSchabEtikettenDrucken");

        _ = builder.Property(q => q.PreisVorschlag)
            .HasColumnName("FakSchabPreisVorschlag");

        _ = builder.Property(q => q.PreisArt)
            .HasColumnName("FakSchabPreisArt");

        _ = builder.Property(q => q.VerwRestposten)
            .HasColumnName("FakSchabVerwRestposten");

        _ = builder.Property(q => q.Restposten)
            .HasColumnName("FakSchabRestposten");

        _ = builder.Property(q => q.NichtLieferbar)
            .HasColumnName("FakSchabNichtLieferbar");

        // The name suggests several IDs, but the mapping treats the value as one string of up to
        // 4000 characters. Any splitting or joining happens outside this configuration.
        _ = builder.Property(q => q.DokWechselIDs)
            .HasColumnName("FakSchabDokWechselIDs")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        _ = builder.Property(q => q.DetailVerkauf)
            .HasColumnName("FakSchabDetailVerkauf");

        _ = builder.Property(q => q.AbfrageZone)
            .HasColumnName("FakSchabAbfrageZone");

        // The three status lines map to separate columns of up to 500 characters each.
        _ = builder.Property(q => q.Statuszeile1)
            .HasColumnName("FakSchabStatuszeile1")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        _ = builder.Property(q => q.Statuszeile2)
            .HasColumnName("FakSchabStatuszeile2")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        _ = builder.Property(q => q.Statuszeile3)
            .HasColumnName("FakSchabStatuszeile3")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        _ = builder.Property(q => q.TxtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.Bemerkung)
            .HasColumnName("FakSchabBemerkung")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);


        _ = builder.Property(q => q.Gesperrt)
            .HasColumnName("FakSchabGesperrt");

        // The property is Inaktiv but the column is FakSchabInAktiv. The mapped column name, not
        // the property name, has to match the table.
        _ = builder.Property(q => q.Inaktiv)
            .HasColumnName("FakSchabInAktiv");

        // Plain 14-character columns. Nothing in this configuration fills them or UpdateCnt on
        // save.
        _ = builder.Property(q => q.UpdateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.CreateUser)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // As a concurrency token, the value read with the entity is added to the WHERE clause of
        // its UPDATE and DELETE. If another writer has changed UpdateCnt in between, no row
        // matches and SaveChanges throws DbUpdateConcurrencyException. This configuration does not
        // change the value itself.
        _ = builder.Property(q => q.UpdateCnt).IsConcurrencyToken();

        _ = builder.Property(q => q.PreisEingabeInkl)
            .HasColumnName("FakSchabPreisEingabeInkl");

        // Unlike most ID columns here, this one is 3 characters wide, like FirmaID. Values longer
        // than 3 characters do not fit the column.
        _ = builder.Property(q => q.KorrSprID)
            .HasColumnName("FakSchabKorrSprID")
            .HasColumnType("Char")
            .HasMaxLength(3);

        _ = builder.Property(q => q.EKPreisSuche)
            .HasColumnName("FakSchabEKPreisSuche");

        _ = builder.Property(q => q.KassRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.Lagerbewegung)
            .HasColumnName("FakSchabLagerbewegung");

        _ = builder.Property(q => q.Kontrolle0Mengen)
            .HasColumnName("FakSchabKontrolle0Mengen");

        _ = builder.Property(q => q.PreisNeusuche)
            .HasColumnName("FakSchabPreisNeusuche");

        _ = builder.Property(q => q.LadelisteLagerSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LadelisteGegenDepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.PreisNurMitMenge)
            .HasColumnName("FakSchabPreisNurMitMenge");

        _ = builder.Property(q => q.VertrLabel)
            .HasColumnName("FakSchabVertrLabel")
            .HasColumnType("Char")
            .HasMaxLength(10);

        _ = builder.Property(q => q.KontrolleKomm)
            .HasColumnName("FakSchabKontrolleKomm");

        _ = builder.Property(q => q.Attribut)
            .HasColumnName("FakSchabAttribut")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        _ = builder.Property(q => q.EKSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.EKLfsAbfrage)
            .HasColumnName("FakSchabEKLfsAbfrage");

        _ = builder.Property(q => q.BestRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LGRegID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LeergutFuer)
            .HasColumnName("FakSchabLeergutFuer");

        _ = builder.Property(q => q.EKPreisSchlID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.KondominiumVorsteuer)
            .HasColumnName("FakSchabKondominiumVorsteuer");

        _ = builder.Property(q => q.InvDepots)
            .HasColumnName("FakSchabInvDepots");

        _ = builder.Property(q => q.KontrolleAngebote)
            .HasColumnName("FakSchabKontrolleAngebote");

        _ = builder.Property(q => q.DokZustandID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.StGrpID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.NullPreisWarnung)
            .HasColumnName("FakSchabNullPreisWarnung");

        _ = builder.Property(q => q.MwStKodeManuellCheck)
            .HasColumnName("FakSchabMwStKodeManuellCheck");

        _ = builder.Property(q => q.LeergutJeZeile)
            .HasColumnName("FakSchabLeergutJeZeile");

        _ = builder.Property(q => q.StornoEKKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VerbrauchKontoID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.Gratisware)
            .HasColumnName("FakSchabGratisware");

        _ = builder.Property(q => q.MwStIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.KontoIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.KoaIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.KoeIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VtsIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.ZktrIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.KunRechnTraegerIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.ZahlungKontoIDGratisware)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VerbrauchKoeID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.VerbrauchBuchSchabID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.BereichID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        // Clob is a large-object type, so no max length is set. The whole text travels with each
        // load of the entity unless the query projects it away.
        _ = builder.Property(q => q.TransFilter)
            .HasColumnName("FakSchabTransFilter")
            .HasColumnType("Clob");

        _ = builder.Property(q => q.VerwLadelistenPaket)
            .HasColumnName("FakSchabVerwLadelistenPaket");

        _ = builder.Property(q => q.AnzahlAbgabestellen)
            .HasColumnName("FakSchabAnzahlAbgabestellen");

        _ = builder.Property(q => q.MaxMengeJeAbgabestell)
            .HasColumnName("FakSchabMaxMengeJeAbgabestell");

        // Only 4 characters wide. The database, not Entity Framework, rejects a longer value.
        _ = builder.Property(q => q.TipoDocumento)
            .HasColumnName("FakSchabTipoDocumento")
            .HasColumnType("Varchar2")
            .HasMaxLength(4);


        _ = builder.Property(q => q.PreisVorschlagProz)
            .HasColumnName("FakSchabPreisVorschlagProz")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        _ = builder.Property(q => q.BuchSchabIDFatturaPA)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.PreisSchlIDMontage)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.Checklisten)
            .HasColumnName("FakSchabChecklisten");

        _ = builder.Property(q => q.ChkID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.MatrixEingabeDeakt)
            .HasColumnName("FakSchabMatrixEingabeDeakt");

        _ = builder.Property(q => q.EKPreisUeberLiefProv)
            .HasColumnName("FakSchabEKPreisUeberLiefProv");

        _ = builder.Property(q => q.PreisSchlIDPreisZuschlag1)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.PreisSchlIDPreisZuschlag2)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.PreisSchlIDPreisZuschlag3)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LagerSchabIDPackmittel)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.AufPreiseNeuBerechnen)
            .HasColumnName("FakSchabAufPreiseNeuBerechnen");

        _ = builder.Property(q => q.LLPreiseNeuBerechnen)
            .HasColumnName("FakSchabLLPreiseNeuBerechnen");

        _ = builder.Property(q => q.PrjRecTyp)
            .HasColumnName("FakSchabPrjRecTyp");

        _ = builder.Property(q => q.LeergutJe)
            .HasColumnName("FakSchabLeergutJe");

        _ = builder.Property(q => q.TransferDepotID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.LegDocArchTyp)
            .HasColumnName("FakSchabLegDocArchTyp");

        _ = builder.Property(q => q.StGrpAusRTVorschlagen)
            .HasColumnName("FakSchabStGrpAusRTVorschlagen");

        _ = builder.Property(q => q.OutlookAufgabBetref)
            .HasColumnName("FakSchabOutlookAufgabBetref")
            .HasColumnType("Varchar2")
            .HasMaxLength(200);

        _ = builder.Property(q => q.OutlookAufgabNotiz)
            .HasColumnName("FakSchabOutlookAufgabNotiz")
            .HasColumnType("Varchar2")
            .HasMaxLength(500);

        _ = builder.Property(q => q.MwstEUAuslandUeber)
            .HasColumnName("FakSchabMwstEUAuslandUeber");

        // The property name already carries the FakSchab prefix. The convention therefore yields a
        // column of the same name without HasColumnName.
        _ = builder.Property(q => q.FakSchabAkontoArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.FakSchabAbzugAkontoArtID)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.PreisvorschlProzMakro)
            .HasColumnName("FakSchabPreisvorschlProzMakro")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        _ = builder.Property(q => q.BuchSchabIDAusland)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.FakSchabLegDocZFDefID4DocKey)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.DocumentKind)
            .HasColumnName("FakSchabDocumentKind")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);

        _ = builder.Property(q => q.DocumentProperty)
            .HasColumnName("FakSchabDocumentProperty")
            .HasColumnType("Varchar2")
            .HasMaxLength(5);

        // The mapped name is spelled with a lowercase s, unlike most columns here. This is the
        // exact name Entity Framework emits, so change it only together with the table. The same
        // applies to FakschabNegBetGutschrift below.
        _ = builder.Property(q => q.XRecInvoiceType)
            .HasColumnName("FakschabXRecInvoiceType");

        _ = builder.Property(q => q.FakSchabIDGutschrift)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.ZartIDGutschrift)
            .HasColumnType("Char")
            .HasMaxLength(14);

        _ = builder.Property(q => q.NegBetGutschrift)
            .HasColumnName("FakschabNegBetGutschrift");

        _ = builder.Property(q => q.KeineFidoKontrolle)
            .HasColumnName("FakSchabKeineFidoKontrolle");

        _ = builder.Property(q => q.EKPreisVorschlagMakro)
            .HasColumnName("FakSchabEKPreisVorschlagMakro")
            .HasColumnType("Varchar2")
            .HasMaxLength(4000);

        _ = builder.Property(q => q.EKPreisVorschlagProz)
            .HasColumnName("FakSchabEKPreisVorschlagProz")
            .HasColumnType("Varchar2")
            .HasMaxLength(30);

        // Each HasOne/WithMany pair below declares a many-to-one link with no collection on the
        // other side. The referenced type does not list the templates that point to it. The named
        // ID property becomes the foreign key. Whether the link is required, and which delete
        // behaviour applies, follows Entity Framework conventions for that property's nullability.
        _ = builder.HasOne(q => q.Register_VKLfsRegID)
            .WithMany()
            .HasForeignKey(q => q.VKLfsRegID);

        // Several navigations here point to the same register type, each through its own ID
        // column. The foreign key given here is what tells them apart, so each navigation must
        // keep its matching key property.
        _ = builder.HasOne(q => q.Register_MwStRegID)
           .WithMany()
           .HasForeignKey(q => q.MwStRegID);

        _ = builder.HasOne(q => q.Register_AufRegID)
          .WithMany()
          .HasForeignKey(q => q.AufRegID);

        // Loading a navigation such as this one needs Include or another loading strategy. It
        // stays null after a plain query even when the ID column has a value.
        _ = builder.HasOne(q => q.VKTransportgruende)
           .WithMany()
           .HasForeignKey(q => q.VKTransportID);

        // This and Kunden_KunRechnTraegerIDGratisware further down both point to the customer
        // type. KunID and KunRechnTraegerIDGratisware can therefore reference two different
        // customers on the same template.
        _ = builder.HasOne(q => q.Kunden)
           .WithMany()
           .HasForeignKey(q => q.KunID);

        _ = builder.HasOne(q => q.Register_KassRegID)
           .WithMany()
           .HasForeignKey(q => q.KassRegID);

        _ = builder.HasOne(q => q.LagerSchablonen_LadelisteLagerSchabID)
           .WithMany()
           .HasForeignKey(q => q.LadelisteLagerSchabID);

        _ = builder.HasOne(q => q.Register_LGRegID)
            .WithMany()
            .HasForeignKey(q => q.LGRegID);

        _ = builder.HasOne(q => q.DokumenteZustaende)
           .WithMany()
           .HasForeignKey(q => q.DokZustandID);

        _ = builder.HasOne(q => q.Konten_StornoEKKontoID)
          .WithMany()
          .HasForeignKey(q => q.StornoEKKontoID);

        _ = builder.HasOne(q => q.Konten_VerbrauchKontoID)
           .WithMany()
           .HasForeignKey(q => q.VerbrauchKontoID);

        // The free-goods block links tax code, cost level, additional cost carrier, customer and
        // account through separate ID columns. KontoIDGratisware, KoaIDGratisware and
        // VtsIDGratisware are sized above but have no navigation here.
        _ = builder.HasOne(q => q.MwStKodes_MwStIDGratisware)
           .WithMany()
           .HasForeignKey(q => q.MwStIDGratisware);

        _ = builder.HasOne(q => q.Kostenebenen_KoeIDGratisware)
           .WithMany()
           .HasForeignKey(q => q.KoeIDGratisware);

        _ = builder.HasOne(q => q.Zusatzkostentraeger_ZktrIDGratisware)
           .WithMany()
           .HasForeignKey(q => q.ZktrIDGratisware);

        _ = builder.HasOne(q => q.Kunden_KunRechnTraegerIDGratisware)
           .WithMany()
           .HasForeignKey(q => q.KunRechnTraegerIDGratisware);

        _ = builder.HasOne(q => q.Konten_ZahlungKontoIDGratisware)
           .WithMany()
           .HasForeignKey(q => q.ZahlungKontoIDGratisware);

        // The consumption cost level is the same kind of link as KoeIDGratisware above, through a
        // different column.
        _ = builder.HasOne(q => q.Kostenebenen_VerbrauchKoeID)
           .WithMany()
           .HasForeignKey(q => q.VerbrauchKoeID);

        _ = builder.HasOne(q => q.LagerSchablonen_LagerSchabIDPackmittel)
           .WithMany()
           .HasForeignKey(q => q.LagerSchabIDPackmittel);

        // Both article links target the same article type through two distinct foreign keys.
        _ = builder.HasOne(q => q.Artikel_FakSchabAkontoArtID)
           .WithMany()
           .HasForeignKey(q => q.FakSchabAkontoArtID);

        _ = builder.HasOne(q => q.Artikel_FakSchabAbzugAkontoArtID)
           .WithMany()
           .HasForeignKey(q => q.FakSchabAbzugAkontoArtID);

        // Self-reference: a template can point to another row of this same table through
        // FakSchabIDGutschrift. Each row holds at most one such reference, while any number of
        // rows may point to the same template. Saving a pair that reference each other requires
        // Entity Framework to resolve the order of inserts.
        _ = builder.HasOne(q => q.FakturierSchablonen_FakSchabIDGutschrift)
           .WithMany()
           .HasForeignKey(q => q.FakSchabIDGutschrift);

        // Like every link above, it only reads the stored ID. No value is copied from the
        // referenced payment type into this template.
        _ = builder.HasOne(q => q.Zahlungsarten_ZartIDGutschrift)
            .WithMany()
            .HasForeignKey(q => q.ZartIDGutschrift);
    }
}
