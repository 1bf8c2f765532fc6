/*
 * Maps the MwStKodesDb entity onto the MWSTKODES table for Entity Framework Core. It sets the key
 * and how new key values are produced, gives many properties a column name with a MwSt prefix, and
 * fixes Oracle character types and lengths on the text columns. It also links seventeen ID columns
 * to KontenDb rows. EF Core runs Configure while it builds the model, so everything here shapes
 * the SQL of later queries, inserts and updates. Properties are named by string, so renaming an
 * entity property means changing its string here as well.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration {
    /// <summary>
    /// Takes effect only when the DbContext applies it, for example through ApplyConfiguration or
    /// ApplyConfigurationsFromAssembly.
    /// </summary>
    public class MwStKodesDbConfiguration : IEntityTypeConfiguration<MwStKodesDb> {
        public void Configure(EntityTypeBuilder<MwStKodesDb> builder) {
            builder.ToTable("MWSTKODES");


            // The key is given by property name, and the next line stores it in column MwStID, so
            // a lookup by ID becomes a WHERE on MwStID.
            builder.HasKey("ID");
            // HasValueGenerator makes EF ask RadixNewIdValueGenerator for a value when an entity
            // is added and its ID still holds the default of its type, so callers may leave ID
            // unset. An ID that is set explicitly is kept. The column is CHAR(14), so any value
            // must fit in 14 characters.
            builder.Property("ID").HasColumnType("Char").HasMaxLength(14)
                .HasColumnName("MwStID")
                .HasValueGenerator<RadixNewIdValueGenerator>();
            // A property without HasColumnName keeps its own name as the column name. For example,
            // FirmaID maps to column FirmaID as CHAR(3).
            builder.Property("FirmaID").HasColumnType("Char").HasMaxLength(3);
            // This is the usual pattern: property Kode becomes column MwStKode of type CHAR(6).
            // Oracle blank-pads CHAR values, so a two-letter code is stored padded to six
            // characters.
            builder.Property("Kode").HasColumnType("Char").HasMaxLength(6).HasColumnName("MwStKode");
            builder.Property("Bezeichnung1").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("MwStBezeichnung1");
            builder.Property("Bezeichnung2").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("MwStBezeichnung2");
            builder.Property("Bezeichnung3").HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("MwStBezeichnung3");
            builder.Property("Bemerkung").HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("MwStBemerkung");
            // No column type is set for these properties, so the provider derives each column type
            // from the property's CLR type. Only the column name is changed.
            builder.Property("Behandlung").HasColumnName("MwStBehandlung");
            builder.Property("Gruppe").HasColumnName("MwStGruppe");
            builder.Property("Prozent").HasColumnName("MwStProzent");
            builder.Property("NichtAbsetzbar").HasColumnName("MwStNichtAbsetzbar");
            builder.Property("InVerkauf").HasColumnName("MwStInVerkauf");
            builder.Property("InEinkauf").HasColumnName("MwStInEinkauf");
            builder.Property("InTageseinnahmen").HasColumnName("MwStInTageseinnahmen");
            builder.Property("Stempelmarke").HasColumnName("MwStStempelmarke");
            builder.Property("Plafond").HasColumnName("MwStPlafond");
            builder.Property("Kassengruppe").HasColumnType("Char").HasMaxLength(2).HasColumnName("MwStKassengruppe");
            builder.Property("Gesperrt").HasColumnName("MwStGesperrt");
            builder.Property("Inaktiv").HasColumnName("MwStInAktiv");
            // As a concurrency token, the value EF originally read is added to the WHERE clause of
            // its UPDATE and DELETE statements. If UpdateCnt changed in the meantime, no row
            // matches and SaveChanges throws DbUpdateConcurrencyException.
            builder.Property("UpdateCnt").IsConcurrencyToken(true);
            // Only the type and length are set, so these columns keep the property names
            // CreateUser and UpdateUser.
            builder.Property("CreateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("UpdateUser").HasColumnType("Char").HasMaxLength(14);
            builder.Property("PlafondVerkauf").HasColumnName("MwStPlafondVerkauf");
            builder.Property("ExternKey").HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("MwStExternKey");
            builder.Property("KunLiefListe").HasColumnName("MwStKunLiefListe");
            builder.Property("EKFormularStelle").HasColumnName("MwStEKFormularStelle");
            // These CHAR(14) ID properties keep their own names as column names and serve as the
            // foreign keys of the relationships configured at the end of Configure.
            builder.Property("MwStEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("VKFormularStelle").HasColumnName("MwStVKFormularStelle");
            builder.Property("MwStVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("AufwandsKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ErloesKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("EKSteuerSchl").HasColumnName("MwStEKSteuerSchl");
            builder.Property("VKSteuerSchl").HasColumnName("MwStVKSteuerSchl");
            builder.Property("SkontoEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("SkontoVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("OhneGrundlage").HasColumnName("MwStOhneGrundlage");
            builder.Property("ZMMeldung").HasColumnName("MwStZMMeldung");
            builder.Property("NichtAbsetzbarVK").HasColumnName("MwStNichtAbsetzbarVK");
            builder.Property("Landwirtschaft").HasColumnName("MwStLandwirtschaft");
            builder.Property("LandwKompSatz").HasColumnName("MwStLandwKompSatz");
            builder.Property("Art74terTyp").HasColumnName("MwStArt74terTyp");
            builder.Property("Art74terProzent").HasColumnName("MwStArt74terProzent");
            builder.Property("ZeilenSkontoVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("LieferSpesenVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("VerpackSpesenVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("BankSpesenVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("StempelSpesenVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("LeergutKautionenVKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("ZeilenSkontoEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("LieferSpesenEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("VerpackSpesenEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("BankSpesenEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("StempelSpesenEKKontoID").HasColumnType("Char").HasMaxLength(14);
            builder.Property("Natura").HasColumnType("Varchar2").HasMaxLength(6).HasColumnName("MwStNatura");
            builder.Property("ArtErklaerung").HasColumnName("MwStArtErklaerung");
            builder.Property("MeldPeriodAbschr").HasColumnName("MwStMeldPeriodAbschr");
            // The column names are used exactly as written, including the Mwst spelling here, in
            // the next entry and in XRecVatCategoryCode.
            builder.Property("AswCodIVA").HasColumnType("Char").HasMaxLength(10).HasColumnName("MwstAswCodIVA");
            builder.Property("AswFiscalTreatment").HasColumnType("Varchar2").HasMaxLength(5).HasColumnName("MwstAswFiscalTreatment");
            builder.Property("KunLiefListeVerkauf").HasColumnName("MwStKunLiefListeVerkauf");
            builder.Property("PeriodAbschl").HasColumnName("MwStPeriodAbschl");
            builder.Property("PeriodAbschlVerkauf").HasColumnName("MwStPeriodAbschlVerkauf");
            builder.Property("MeldPeriodAbschrVerkauf").HasColumnName("MwStMeldPeriodAbschrVerkauf");
            builder.Property("JaehrlMitteil").HasColumnName("MwStJaehrlMitteil");
            builder.Property("JaehrlMitteilVerkauf").HasColumnName("MwStJaehrlMitteilVerkauf");
            builder.Property("ErklUebersicht").HasColumnName("MwStErklUebersicht");
            builder.Property("ErklUebersichtVerkauf").HasColumnName("MwStErklUebersichtVerkauf");
            builder.Property("MeldEkVkStPar").HasColumnName("MwStMeldEkVkStPar");
            builder.Property("MeldEkVkStParVerkauf").HasColumnName("MwStMeldEkVkStParVerkauf");
            builder.Property("PeriodMitteilRechn").HasColumnName("MwStPeriodMitteilRechn");
            builder.Property("PeriodMitteilRechnVerkauf").HasColumnName("MwStPeriodMitteilRechnVerkauf");
            builder.Property("XRecVatCategoryCode").HasColumnType("Char").HasMaxLength(3).HasColumnName("MwstXRecVatCategoryCode");


            // Each HasOne/WithMany pair declares a many-to-one link from this entity to KontenDb
            // through one navigation and its own FK property. The explicit HasForeignKey ties each
            // of the seventeen KontenDb navigations to its own column. WithMany() without an
            // argument means KontenDb has no collection pointing back. With no HasPrincipalKey,
            // each FK refers to the primary key of KontenDb. A navigation is filled only when it
            // is loaded, for example with Include(q => q.Konten_ErloesKontoID).
            builder.HasOne<KontenDb>(q => q.Konten_MwStEKKontoID).WithMany().HasForeignKey(q => q.MwStEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_MwStVKKontoID).WithMany().HasForeignKey(q => q.MwStVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_AufwandsKontoID).WithMany().HasForeignKey(q => q.AufwandsKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_ErloesKontoID).WithMany().HasForeignKey(q => q.ErloesKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_SkontoEKKontoID).WithMany().HasForeignKey(q => q.SkontoEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_SkontoVKKontoID).WithMany().HasForeignKey(q => q.SkontoVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_ZeilenSkontoVKKontoID).WithMany().HasForeignKey(q => q.ZeilenSkontoVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_LieferSpesenVKKontoID).WithMany().HasForeignKey(q => q.LieferSpesenVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_VerpackSpesenVKKontoID).WithMany().HasForeignKey(q => q.VerpackSpesenVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_BankSpesenVKKontoID).WithMany().HasForeignKey(q => q.BankSpesenVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_StempelSpesenVKKontoID).WithMany().HasForeignKey(q => q.StempelSpesenVKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_LeergutKautionenVKKontoID).WithMany().HasForeignKey(q => q.LeergutKautionenVKKontoID);
            // The next five links pair the EK columns with their navigations in the same way as
            // the VK ones above.
            builder.HasOne<KontenDb>(q => q.Konten_ZeilenSkontoEKKontoID).WithMany().HasForeignKey(q => q.ZeilenSkontoEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_LieferSpesenEKKontoID).WithMany().HasForeignKey(q => q.LieferSpesenEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_VerpackSpesenEKKontoID).WithMany().HasForeignKey(q => q.VerpackSpesenEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_BankSpesenEKKontoID).WithMany().HasForeignKey(q => q.BankSpesenEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_StempelSpesenEKKontoID).WithMany().HasForeignKey(q => q.StempelSpesenEKKontoID);

        }

    }
}
