/*
 * Maps the entity FakturierSchablonenDb onto the FAKTURIERSCHABLONEN table for Entity Framework
 * Core. Configure first sets the table and a generated string key. It then gives each scalar
 * property its column name, store type and length. Last, it ties many foreign-key columns to
 * navigations on other entities, so those rows can be loaded with a template. No state is kept
 * here: EF Core applies the mapping while building the model, and every query and save on the
 * entity uses it.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration;

/// <summary>
/// Implementing IEntityTypeConfiguration keeps the full mapping of FakturierSchablonenDb in one
/// class, which EF Core runs when the configuration is applied to a ModelBuilder.
/// </summary>
public class FakturierSchablonenDbConfiguration : IEntityTypeConfiguration<FakturierSchablonenDb>
{
    /// <summary>
    /// Runs while the model is built, not per query, so a change here alters every read and write
    /// of the entity. Names and types must match the existing table exactly, because SQL is
    /// generated from them.
    /// </summary>
    public void Configure(EntityTypeBuilder<FakturierSchablonenDb> builder)
    {
        // Properties below without HasColumnName keep their property name as the column name by EF
        // Core convention. For example, FirmaID maps to column FirmaID.
        builder.ToTable("FAKTURIERSCHABLONEN");
        builder.HasKey(x => x.ID);
        // The key property ID lives in column FakSchabID. When a new entity is added without a
        // key, RadixNewIdValueGenerator supplies one, and that value has to fit the fixed
        // 14-character column. Most ID-style columns below use the same Char(14) width, so
        // references to this key fit as well.
        builder.Property(x => x.ID).HasColumnName("FakSchabID").HasColumnType("Char").HasMaxLength(14).HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID is three characters wide, unlike the 14-character ID columns. This method
        // configures no relationship for it.
        builder.Property(x => x.FirmaID).HasColumnType("Char").HasMaxLength(3);
        // A Char column has fixed length, so a shorter value is blank-padded to the declared
        // width. For example, a Kode of "A1" is stored as "A1" followed by eight blanks.
        builder.Property(x => x.Kode).HasColumnName("FakSchabKode").HasColumnType("Char").HasMaxLength(10);
        // No store type is given, so the provider derives the column type from the CLR type of
        // DokumentArt. The same holds for every option column below that only gets a column name.
        builder.Property(x => x.DokumentArt).HasColumnName("FakSchabDokumentArt");
        // EF Core neither trims nor checks HasMaxLength when saving. A 51-character Bezeichnung1
        // is sent as-is and the database rejects it, so the limit is enforced only by the
        // database.
        builder.Property(x => x.Bezeichnung1).HasColumnName("FakSchabBezeichnung1").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.Bezeichnung2).HasColumnName("FakSchabBezeichnung2").HasColumnType("Varchar2").HasMaxLength(50);
        builder.Property(x => x.Bezeichnung3).HasColumnName("FakSchabBezeichnung3").HasColumnType("Varchar2").HasMaxLength(50);
        // VkKasRegID has no HasOne further down, unlike VKLfsRegID on the next line. It is stored
        // as a plain value with no navigation configured here.
        builder.Property(x => x.VkKasRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VKLfsRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.MwStRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.AufRegID).HasColumnType("Char").HasMaxLength(14);
        // BuchSchabID, VKTransportID and WerkID are likewise only columns; this method configures
        // no relationship for them.
        builder.Property(x => x.BuchSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VKTransportID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.DepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.GegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.WerkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.FraID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VersMittelID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VersArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LiefBedID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ProvisionsListe).HasColumnName("FakSchabProvisionsListe");
        builder.Property(x => x.AutoMenge).HasColumnName("FakSchabAutoMenge");
        builder.Property(x => x.AutoLieferDatum).HasColumnName("FakSchabAutoLieferDatum");
        builder.Property(x => x.AutoKolli).HasColumnName("FakSchabAutoKolli");
        builder.Property(x => x.AutoGewicht).HasColumnName("FakSchabAutoGewicht");
        builder.Property(x => x.AutoVolumen).HasColumnName("FakSchabAutoVolumen");
        builder.Property(x => x.Gesamtpreis).HasColumnName("FakSchabGesamtpreis");
        builder.Property(x => x.LfsKomprimieren).HasColumnName("FakSchabLfsKomprimieren");
        builder.Property(x => x.EtikettenDrucken).HasColumnName("FakSchabEtikettenDrucken");
        builder.Property(x => x.PreisVorschlag).HasColumnName("FakSchabPreisVorschlag");
        builder.Property(x => x.PreisArt).HasColumnName("FakSchabPreisArt");
        builder.Property(x => x.VerwRestposten).HasColumnName("FakSchabVerwRestposten");
        builder.Property(x => x.Restposten).HasColumnName("FakSchabRestposten");
        builder.Property(x => x.NichtLieferbar).HasColumnName("FakSchabNichtLieferbar");
        // The 4000-character text is stored as one string. Nothing in this mapping splits or
        // checks its content.
        builder.Property(x => x.DokWechselIDs).HasColumnName("FakSchabDokWechselIDs").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.DetailVerkauf).HasColumnName("FakSchabDetailVerkauf");
        builder.Property(x => x.AbfrageZone).HasColumnName("FakSchabAbfrageZone");
        // The three Statuszeile columns and Bemerkung share a 500-character limit.
        builder.Property(x => x.Statuszeile1).HasColumnName("FakSchabStatuszeile1").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.Statuszeile2).HasColumnName("FakSchabStatuszeile2").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.Statuszeile3).HasColumnName("FakSchabStatuszeile3").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.TxtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Bemerkung).HasColumnName("FakSchabBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.Gesperrt).HasColumnName("FakSchabGesperrt");
        // The column is spelled FakSchabInAktiv with a capital A, which differs from the property
        // Inaktiv. The name must match the table column exactly as written.
        builder.Property(x => x.Inaktiv).HasColumnName("FakSchabInAktiv");
        // UpdateUser and CreateUser use the 14-character ID width but get no relationship here.
        builder.Property(x => x.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.CreateUser).HasColumnType("Char").HasMaxLength(14);
        // As a concurrency token, the original UpdateCnt is added to the WHERE clause of every
        // UPDATE and DELETE for this entity. If another writer changed the row first, no row
        // matches and SaveChanges throws DbUpdateConcurrencyException. This mapping does not
        // change UpdateCnt itself, and the check only catches a concurrent write if the stored
        // value changes on each update.
        builder.Property(x => x.UpdateCnt).IsConcurrencyToken(true);
        builder.Property(x => x.PreisEingabeInkl).HasColumnName("FakSchabPreisEingabeInkl");
        // KorrSprID is three characters wide, like FirmaID, not fourteen.
        builder.Property(x => x.KorrSprID).HasColumnName("FakSchabKorrSprID").HasColumnType("Char").HasMaxLength(3);
        builder.Property(x => x.EKPreisSuche).HasColumnName("FakSchabEKPreisSuche");
        // KassRegID has a relationship further down, while the similarly named VkKasRegID above
        // does not.
        builder.Property(x => x.KassRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Lagerbewegung).HasColumnName("FakSchabLagerbewegung");
        builder.Property(x => x.Kontrolle0Mengen).HasColumnName("FakSchabKontrolle0Mengen");
        builder.Property(x => x.PreisNeusuche).HasColumnName("FakSchabPreisNeusuche");
        builder.Property(x => x.LadelisteLagerSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LadelisteGegenDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.PreisNurMitMenge).HasColumnName("FakSchabPreisNurMitMenge");
        builder.Property(x => x.VertrLabel).HasColumnName("FakSchabVertrLabel").HasColumnType("Char").HasMaxLength(10);
        builder.Property(x => x.KontrolleKomm).HasColumnName("FakSchabKontrolleKomm");
        builder.Property(x => x.Attribut).HasColumnName("FakSchabAttribut").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(x => x.EKSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.EKLfsAbfrage).HasColumnName("FakSchabEKLfsAbfrage");
        builder.Property(x => x.BestRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LGRegID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LeergutFuer).HasColumnName("FakSchabLeergutFuer");
        builder.Property(x => x.EKPreisSchlID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KondominiumVorsteuer).HasColumnName("FakSchabKondominiumVorsteuer");
        builder.Property(x => x.InvDepots).HasColumnName("FakSchabInvDepots");
        builder.Property(x => x.KontrolleAngebote).HasColumnName("FakSchabKontrolleAngebote");
        builder.Property(x => x.DokZustandID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.StGrpID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.NullPreisWarnung).HasColumnName("FakSchabNullPreisWarnung");
        builder.Property(x => x.MwStKodeManuellCheck).HasColumnName("FakSchabMwStKodeManuellCheck");
        builder.Property(x => x.LeergutJeZeile).HasColumnName("FakSchabLeergutJeZeile");
        builder.Property(x => x.StornoEKKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerbrauchKontoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Gratisware).HasColumnName("FakSchabGratisware");
        builder.Property(x => x.MwStIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KoaIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KoeIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VtsIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZktrIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.KunRechnTraegerIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZahlungKontoIDGratisware).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerbrauchKoeID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.VerbrauchBuchSchabID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.BereichID).HasColumnType("Char").HasMaxLength(14);
        // Clob is given without a maximum length, so TransFilter is not bound by the
        // 4000-character limit used for the larger Varchar2 columns.
        builder.Property(x => x.TransFilter).HasColumnName("FakSchabTransFilter").HasColumnType("Clob");
        builder.Property(x => x.VerwLadelistenPaket).HasColumnName("FakSchabVerwLadelistenPaket");
        builder.Property(x => x.AnzahlAbgabestellen).HasColumnName("FakSchabAnzahlAbgabestellen");
        builder.Property(x => x.MaxMengeJeAbgabestell).HasColumnName("FakSchabMaxMengeJeAbgabestell");
        builder.Property(x => x.TipoDocumento).HasColumnName("FakSchabTipoDocumento").HasColumnType("Varchar2").HasMaxLength(4);
        // The percentage is kept as text of up to 30 characters, not as a numeric column. Any
        // parsing happens outside this mapping.
        builder.Property(x => x.PreisVorschlagProz).HasColumnName("FakSchabPreisVorschlagProz").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(x => x.BuchSchabIDFatturaPA).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.PreisSchlIDMontage).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.Checklisten).HasColumnName("FakSchabChecklisten");
        builder.Property(x => x.ChkID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.MatrixEingabeDeakt).HasColumnName("FakSchabMatrixEingabeDeakt");
        builder.Property(x => x.EKPreisUeberLiefProv).HasColumnName("FakSchabEKPreisUeberLiefProv");
        builder.Property(x => x.PreisSchlIDPreisZuschlag1).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.PreisSchlIDPreisZuschlag2).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.PreisSchlIDPreisZuschlag3).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LagerSchabIDPackmittel).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.AufPreiseNeuBerechnen).HasColumnName("FakSchabAufPreiseNeuBerechnen");
        builder.Property(x => x.LLPreiseNeuBerechnen).HasColumnName("FakSchabLLPreiseNeuBerechnen");
        builder.Property(x => x.PrjRecTyp).HasColumnName("FakSchabPrjRecTyp");
        builder.Property(x => x.LeergutJe).HasColumnName("FakSchabLeergutJe");
        builder.Property(x => x.TransferDepotID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.LegDocArchTyp).HasColumnName("FakSchabLegDocArchTyp");
        builder.Property(x => x.StGrpAusRTVorschlagen).HasColumnName("FakSchabStGrpAusRTVorschlagen");
        builder.Property(x => x.OutlookAufgabBetref).HasColumnName("FakSchabOutlookAufgabBetref").HasColumnType("Varchar2").HasMaxLength(200);
        builder.Property(x => x.OutlookAufgabNotiz).HasColumnName("FakSchabOutlookAufgabNotiz").HasColumnType("Varchar2").HasMaxLength(500);
        builder.Property(x => x.MwstEUAuslandUeber).HasColumnName("FakSchabMwstEUAuslandUeber");
        builder.Property(x => x.FakSchabAkontoArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.FakSchabAbzugAkontoArtID).HasColumnType("Char").HasMaxLength(14);
        // The macro text gets the largest Varchar2 size used here, the same as DokWechselIDs and
        // EKPreisVorschlagMakro.
        builder.Property(x => x.PreisvorschlProzMakro).HasColumnName("FakSchabPreisvorschlProzMakro").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.BuchSchabIDAusland).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.FakSchabLegDocZFDefID4DocKey).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.DocumentKind).HasColumnName("FakSchabDocumentKind").HasColumnType("Varchar2").HasMaxLength(5);
        builder.Property(x => x.DocumentProperty).HasColumnName("FakSchabDocumentProperty").HasColumnType("Varchar2").HasMaxLength(5);
        // The column name starts with Fakschab in lower case, as does the one for
        // NegBetGutschrift. Both must stay spelled as the table defines them.
        builder.Property(x => x.XRecInvoiceType).HasColumnName("FakschabXRecInvoiceType");
        builder.Property(x => x.FakSchabIDGutschrift).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.ZartIDGutschrift).HasColumnType("Char").HasMaxLength(14);
        builder.Property(x => x.NegBetGutschrift).HasColumnName("FakschabNegBetGutschrift");
        builder.Property(x => x.KeineFidoKontrolle).HasColumnName("FakSchabKeineFidoKontrolle");
        builder.Property(x => x.EKPreisVorschlagMakro).HasColumnName("FakSchabEKPreisVorschlagMakro").HasColumnType("Varchar2").HasMaxLength(4000);
        builder.Property(x => x.EKPreisVorschlagProz).HasColumnName("FakSchabEKPreisVorschlagProz").HasColumnType("Varchar2").HasMaxLength(30);
        builder.Property(x => x.VerwaltungHonorarnote).HasColumnName("FakSchabVerwaltungHonorarnote");
        // HasOne with a parameterless WithMany puts a reference only on the template and no
        // collection on the target, so many templates may point at one Register row. HasForeignKey
        // pairs each navigation with an existing mapped column; otherwise EF Core would infer a
        // separate key property of its own. Five navigations here target Register: VKLfsRegID,
        // MwStRegID, AufRegID, KassRegID and LGRegID.
        builder.HasOne(q => q.Register_VKLfsRegID).WithMany().HasForeignKey(q => q.VKLfsRegID);
        builder.HasOne(q => q.Register_MwStRegID).WithMany().HasForeignKey(q => q.MwStRegID);
        builder.HasOne(q => q.Register_AufRegID).WithMany().HasForeignKey(q => q.AufRegID);
        // Four navigations go to Depots, through DepotID, GegenDepotID, LadelisteGegenDepotID and
        // TransferDepotID. Swapping two foreign-key columns here would load the wrong depot
        // without any error.
        builder.HasOne(q => q.Depots).WithMany().HasForeignKey(q => q.DepotID);
        builder.HasOne(q => q.Depots_GegenDepotID).WithMany().HasForeignKey(q => q.GegenDepotID);
        builder.HasOne(q => q.Fraechter).WithMany().HasForeignKey(q => q.FraID);
        builder.HasOne(q => q.Versandmittel).WithMany().HasForeignKey(q => q.VersMittelID);
        builder.HasOne(q => q.Versandarten).WithMany().HasForeignKey(q => q.VersArtID);
        // Only LiefID gets a Lieferanten navigation; LiefBedID goes to Lieferbedingungen two lines
        // further.
        builder.HasOne(q => q.Lieferanten_LiefID).WithMany().HasForeignKey(q => q.LiefID);
        builder.HasOne(q => q.Kunden).WithMany().HasForeignKey(q => q.KunID);
        builder.HasOne(q => q.Lieferbedingungen).WithMany().HasForeignKey(q => q.LiefBedID);
        builder.HasOne(q => q.Register_KassRegID).WithMany().HasForeignKey(q => q.KassRegID);
        // Two LagerSchablonen navigations exist, through LadelisteLagerSchabID and
        // LagerSchabIDPackmittel. EKSchabID gets none.
        builder.HasOne(q => q.LagerSchablonen_LadelisteLagerSchabID).WithMany().HasForeignKey(q => q.LadelisteLagerSchabID);
        builder.HasOne(q => q.Depots_LadelisteGegenDepotID).WithMany().HasForeignKey(q => q.LadelisteGegenDepotID);
        builder.HasOne(q => q.Register_LGRegID).WithMany().HasForeignKey(q => q.LGRegID);
        // Five PreisSchluessel navigations use EKPreisSchlID, PreisSchlIDMontage and the three
        // PreisSchlIDPreisZuschlag columns, each with its own navigation name.
        builder.HasOne(q => q.PreisSchluessel_EKPreisSchlID).WithMany().HasForeignKey(q => q.EKPreisSchlID);
        builder.HasOne(q => q.DokumenteZustaende).WithMany().HasForeignKey(q => q.DokZustandID);
        builder.HasOne(q => q.Steuergruppen).WithMany().HasForeignKey(q => q.StGrpID);
        // Konten is referenced through StornoEKKontoID, VerbrauchKontoID and
        // ZahlungKontoIDGratisware. KontoIDGratisware has the same prefix but no navigation.
        builder.HasOne(q => q.Konten_StornoEKKontoID).WithMany().HasForeignKey(q => q.StornoEKKontoID);
        builder.HasOne(q => q.Konten_VerbrauchKontoID).WithMany().HasForeignKey(q => q.VerbrauchKontoID);
        // Among the Gratisware columns, only MwSt, Koa, Koe, KunRechnTraeger and ZahlungKonto get
        // navigations. VtsIDGratisware and ZktrIDGratisware remain plain columns.
        builder.HasOne(q => q.MwStKodes_MwStIDGratisware).WithMany().HasForeignKey(q => q.MwStIDGratisware);
        builder.HasOne(q => q.Kostenarten_KoaIDGratisware).WithMany().HasForeignKey(q => q.KoaIDGratisware);
        builder.HasOne(q => q.Kostenebenen_KoeIDGratisware).WithMany().HasForeignKey(q => q.KoeIDGratisware);
        builder.HasOne(q => q.Kunden_KunRechnTraegerIDGratisware).WithMany().HasForeignKey(q => q.KunRechnTraegerIDGratisware);
        builder.HasOne(q => q.Konten_ZahlungKontoIDGratisware).WithMany().HasForeignKey(q => q.ZahlungKontoIDGratisware);
        // Kostenebenen is reached both through KoeIDGratisware and through VerbrauchKoeID.
        // VerbrauchBuchSchabID has no relationship.
        builder.HasOne(q => q.Kostenebenen_VerbrauchKoeID).WithMany().HasForeignKey(q => q.VerbrauchKoeID);
        builder.HasOne(q => q.PreisSchluessel_PreisSchlIDMontage).WithMany().HasForeignKey(q => q.PreisSchlIDMontage);
        builder.HasOne(q => q.PreisSchluessel_PreisSchlIDPreisZuschlag1).WithMany().HasForeignKey(q => q.PreisSchlIDPreisZuschlag1);
        builder.HasOne(q => q.PreisSchluessel_PreisSchlIDPreisZuschlag2).WithMany().HasForeignKey(q => q.PreisSchlIDPreisZuschlag2);
        builder.HasOne(q => q.PreisSchluessel_PreisSchlIDPreisZuschlag3).WithMany().HasForeignKey(q => q.PreisSchlIDPreisZuschlag3);
        builder.HasOne(q => q.LagerSchablonen_LagerSchabIDPackmittel).WithMany().HasForeignKey(q => q.LagerSchabIDPackmittel);
        builder.HasOne(q => q.Depots_TransferDepotID).WithMany().HasForeignKey(q => q.TransferDepotID);
        // Both Akonto columns refer to Artikel, through separately named navigations.
        builder.HasOne(q => q.Artikel_FakSchabAkontoArtID).WithMany().HasForeignKey(q => q.FakSchabAkontoArtID);
        builder.HasOne(q => q.Artikel_FakSchabAbzugAkontoArtID).WithMany().HasForeignKey(q => q.FakSchabAbzugAkontoArtID);
        builder.HasOne(q => q.ZusatzFelderDef_FakSchabLegDocZFDefID4DocKey).WithMany().HasForeignKey(q => q.FakSchabLegDocZFDefID4DocKey);
        // This key points back into FAKTURIERSCHABLONEN, so one template row can reference another
        // template row, and many templates can share the same one.
        builder.HasOne(q => q.FakturierSchablonen_FakSchabIDGutschrift).WithMany().HasForeignKey(q => q.FakSchabIDGutschrift);
        // ZartIDGutschrift refers to Zahlungsarten. Together with the self-reference above, it is
        // the last of the relationships configured for this entity.
        builder.HasOne(q => q.Zahlungsarten_ZartIDGutschrift).WithMany().HasForeignKey(q => q.ZartIDGutschrift);
    }
}
