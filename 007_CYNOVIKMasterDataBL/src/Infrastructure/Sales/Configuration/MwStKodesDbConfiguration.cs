    /*
     * Maps the MwStKodesDb entity onto the MWSTKODES table for Entity Framework Core. It sets the
     * column names, store types and lengths, the generated key, the concurrency token and
     * seventeen foreign-key links to KontenDb. When EF Core applies this configuration while
     * building its model, Configure runs once, and the resulting metadata drives the SQL EF Core
     * issues for this entity. Most columns take the property name with an MwSt prefix, while the
     * company, audit and account-ID columns keep the name EF Core derives by convention. The
     * Varchar2 store types tie the mapping to an Oracle database.
     */
    using System.Reflection.Metadata;
    using JalraRo.Core.BL.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;
    using Microsoft.EntityFrameworkCore.Migrations;

    namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

    /// <summary>
    /// Holds no state, so one instance can be applied to any model builder and gives the same
    /// mapping each time.
    /// </summary>
    public class MwStKodesDbConfiguration : IEntityTypeConfiguration<MwStKodesDb>
    {
        /// <summary>
        /// Every call on the builder only records metadata, so the order of the calls does not
        /// change the result, except that each property must exist on MwStKodesDb or model building
        /// fails.
        /// </summary>
        public void Configure(EntityTypeBuilder<MwStKodesDb> builder)
        {
            // The table name is given in upper case, and EF Core uses it exactly as written for
            // every statement against this entity.
            builder.ToTable("MWSTKODES");
            // The primary key is the single ID property, so two rows cannot share an ID, and EF
            // Core uses this value to tell tracked entities apart.
            builder.HasKey(MwStKodesDbColumns.ID);

            // The generator runs when an entity is added and its ID still holds the CLR default,
            // so an ID set before Add is kept. Whatever RadixNewIdValueGenerator produces has to
            // fit the 14-character Char column.
            builder.Property(MwStKodesDbColumns.ID).HasColumnName("MwStID").HasColumnType("Char").HasMaxLength(14)
                 .HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID has no explicit column name, so it keeps its conventional name, and it is
            // limited to 3 fixed-length characters.
            builder.Property(MwStKodesDbColumns.FirmaID).HasColumnType("Char").HasMaxLength(3);
            // With Oracle's CHAR type, a code shorter than 6 characters is stored blank-padded, so
            // comparisons with unpadded strings can behave differently from Varchar2 columns.
            builder.Property(MwStKodesDbColumns.Kode).HasColumnName("MwStKode").HasColumnType("Char").HasMaxLength(6);
            builder.Property(MwStKodesDbColumns.Bezeichnung1).HasColumnName("MwStBezeichnung1").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(MwStKodesDbColumns.Bezeichnung2).HasColumnName("MwStBezeichnung2").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(MwStKodesDbColumns.Bezeichnung3).HasColumnName("MwStBezeichnung3").HasColumnType("Varchar2").HasMaxLength(100);
            builder.Property(MwStKodesDbColumns.Bemerkung).HasColumnName("MwStBemerkung").HasColumnType("Varchar2").HasMaxLength(500);
            // Properties given only a column name, as here, get their store type from the
            // provider's default mapping for the property's CLR type.
            builder.Property(MwStKodesDbColumns.Behandlung).HasColumnName("MwStBehandlung");
            builder.Property(MwStKodesDbColumns.Gruppe).HasColumnName("MwStGruppe");
            builder.Property(MwStKodesDbColumns.Prozent).HasColumnName("MwStProzent");
            builder.Property(MwStKodesDbColumns.NichtAbsetzbar).HasColumnName("MwStNichtAbsetzbar");
            builder.Property(MwStKodesDbColumns.InVerkauf).HasColumnName("MwStInVerkauf");
            builder.Property(MwStKodesDbColumns.InEinkauf).HasColumnName("MwStInEinkauf");
            builder.Property(MwStKodesDbColumns.InTageseinnahmen).HasColumnName("MwStInTageseinnahmen");
            builder.Property(MwStKodesDbColumns.Stempelmarke).HasColumnName("MwStStempelmarke");
            builder.Property(MwStKodesDbColumns.Plafond).HasColumnName("MwStPlafond");
            builder.Property(MwStKodesDbColumns.Kassengruppe).HasColumnName("MwStKassengruppe").HasColumnType("Char").HasMaxLength(2);
            builder.Property(MwStKodesDbColumns.Gesperrt).HasColumnName("MwStGesperrt");
            builder.Property(MwStKodesDbColumns.Inaktiv).HasColumnName("MwStInAktiv");
            // EF Core puts the original UpdateCnt value into the WHERE clause of each UPDATE and
            // DELETE. If another writer has changed it, no row matches and SaveChanges throws
            // DbUpdateConcurrencyException. Nothing in this method changes the value itself.
            builder.Property(MwStKodesDbColumns.UpdateCnt).IsConcurrencyToken();
            // The audit user columns use the same 14-character Char width as the table's own ID.
            builder.Property(MwStKodesDbColumns.CreateUser).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.UpdateUser).HasColumnType("Char").HasMaxLength(14);

            // The columns from here on follow the same scheme of a column name, plus a store type
            // and length where one is set explicitly.
            builder.Property(MwStKodesDbColumns.PlafondVerkauf).HasColumnName("MwStPlafondVerkauf");
            builder.Property(MwStKodesDbColumns.ExternKey).HasColumnName("MwStExternKey").HasColumnType("Varchar2").HasMaxLength(25);
            builder.Property(MwStKodesDbColumns.KunLiefListe).HasColumnName("MwStKunLiefListe");
            builder.Property(MwStKodesDbColumns.EKFormularStelle).HasColumnName("MwStEKFormularStelle");
            // Each account-ID property is a 14-character Char column and is the foreign key of one
            // of the KontenDb relationships configured below.
            builder.Property(MwStKodesDbColumns.MwStEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.VKFormularStelle).HasColumnName("MwStVKFormularStelle");
            builder.Property(MwStKodesDbColumns.MwStVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.AufwandsKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.ErloesKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.EKSteuerSchl).HasColumnName("MwStEKSteuerSchl");
            builder.Property(MwStKodesDbColumns.VKSteuerSchl).HasColumnName("MwStVKSteuerSchl");
            builder.Property(MwStKodesDbColumns.SkontoEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.SkontoVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.OhneGrundlage).HasColumnName("MwStOhneGrundlage");
            builder.Property(MwStKodesDbColumns.ZMMeldung).HasColumnName("MwStZMMeldung");
            builder.Property(MwStKodesDbColumns.NichtAbsetzbarVK).HasColumnName("MwStNichtAbsetzbarVK");
            builder.Property(MwStKodesDbColumns.Landwirtschaft).HasColumnName("MwStLandwirtschaft");
            builder.Property(MwStKodesDbColumns.LandwKompSatz).HasColumnName("MwStLandwKompSatz");
            builder.Property(MwStKodesDbColumns.Art74terTyp).HasColumnName("MwStArt74terTyp");
            builder.Property(MwStKodesDbColumns.Art74terProzent).HasColumnName("MwStArt74terProzent");
            builder.Property(MwStKodesDbColumns.ZeilenSkontoVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.LieferSpesenVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.VerpackSpesenVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.BankSpesenVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.StempelSpesenVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.LeergutKautionenVKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.ZeilenSkontoEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.LieferSpesenEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.VerpackSpesenEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.BankSpesenEKKontoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(MwStKodesDbColumns.StempelSpesenEKKontoID).HasColumnType("Char").HasMaxLength(14);
            // Natura is the only 6-character Varchar2 column, so unlike Kode it is not
            // blank-padded.
            builder.Property(MwStKodesDbColumns.Natura).HasColumnName("MwStNatura").HasColumnType("Varchar2").HasMaxLength(6);
            builder.Property(MwStKodesDbColumns.ArtErklaerung).HasColumnName("MwStArtErklaerung");
            builder.Property(MwStKodesDbColumns.MeldPeriodAbschr).HasColumnName("MwStMeldPeriodAbschr");
            // These two column names use "Mwst" with a lower-case "st", unlike the other columns.
            builder.Property(MwStKodesDbColumns.AswCodIVA).HasColumnName("MwstAswCodIVA").HasColumnType("Char").HasMaxLength(10);
            builder.Property(MwStKodesDbColumns.AswFiscalTreatment).HasColumnName("MwstAswFiscalTreatment").HasColumnType("Varchar2").HasMaxLength(5);
            builder.Property(MwStKodesDbColumns.KunLiefListeVerkauf).HasColumnName("MwStKunLiefListeVerkauf");
            builder.Property(MwStKodesDbColumns.PeriodAbschl).HasColumnName("MwStPeriodAbschl");
            builder.Property(MwStKodesDbColumns.PeriodAbschlVerkauf).HasColumnName("MwStPeriodAbschlVerkauf");
            builder.Property(MwStKodesDbColumns.MeldPeriodAbschrVerkauf).HasColumnName("MwStMeldPeriodAbschrVerkauf");
            builder.Property(MwStKodesDbColumns.JaehrlMitteil).HasColumnName("MwStJaehrlMitteil");
            builder.Property(MwStKodesDbColumns.JaehrlMitteilVerkauf).HasColumnName("MwStJaehrlMitteilVerkauf");
            builder.Property(MwStKodesDbColumns.ErklUebersicht).HasColumnName("MwStErklUebersicht");
            builder.Property(MwStKodesDbColumns.ErklUebersichtVerkauf).HasColumnName("MwStErklUebersichtVerkauf");
            builder.Property(MwStKodesDbColumns.MeldEkVkStPar).HasColumnName("MwStMeldEkVkStPar");
            builder.Property(MwStKodesDbColumns.MeldEkVkStParVerkauf).HasColumnName("MwStMeldEkVkStParVerkauf");
            builder.Property(MwStKodesDbColumns.PeriodMitteilRechn).HasColumnName("MwStPeriodMitteilRechn");
            builder.Property(MwStKodesDbColumns.PeriodMitteilRechnVerkauf).HasColumnName("MwStPeriodMitteilRechnVerkauf");
            // The column name uses the same lower-case "Mwst" spelling as the two columns above.
            builder.Property(MwStKodesDbColumns.XRecVatCategoryCode).HasColumnName("MwstXRecVatCategoryCode").HasColumnType("Char").HasMaxLength(3);

            // Each of the seventeen relationships points one navigation at KontenDb without an
            // inverse collection, because WithMany has no argument. Naming the foreign key
            // explicitly ties each navigation to its existing ID column rather than to a
            // conventionally named one. Whether a link is required follows from the nullability of
            // that ID property.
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
            builder.HasOne<KontenDb>(q => q.Konten_ZeilenSkontoEKKontoID).WithMany().HasForeignKey(q => q.ZeilenSkontoEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_LieferSpesenEKKontoID).WithMany().HasForeignKey(q => q.LieferSpesenEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_VerpackSpesenEKKontoID).WithMany().HasForeignKey(q => q.VerpackSpesenEKKontoID);
            builder.HasOne<KontenDb>(q => q.Konten_BankSpesenEKKontoID).WithMany().HasForeignKey(q => q.BankSpesenEKKontoID);
            // This is the last of the account links, and it mirrors the sales-side
            // StempelSpesenVKKontoID link above.
            builder.HasOne<KontenDb>(q => q.Konten_StempelSpesenEKKontoID).WithMany().HasForeignKey(q => q.StempelSpesenEKKontoID);
        }
    }
