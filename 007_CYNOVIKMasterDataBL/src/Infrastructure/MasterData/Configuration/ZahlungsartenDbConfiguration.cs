/*
 * Maps the ZahlungsartenDb entity onto the ZAHLUNGSARTEN table for Entity Framework Core. EF Core
 * calls Configure while building the model, before any query or save runs, and reuses the cached
 * model afterwards, so a change here takes effect only when a new model is built. Configure first
 * sets the table, the key and how new keys are generated. It then names and sizes the scalar
 * columns and marks the concurrency token. Last, it wires two foreign-key relationships: one back
 * to this same table and one to KontenDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData.Configuration
{
    public class ZahlungsartenDbConfiguration : IEntityTypeConfiguration<ZahlungsartenDb>
    {
        /// <summary>
        /// Every call below writes onto the same builder, so a later call on the same property
        /// would override an earlier setting for it.
        /// </summary>
        public void Configure(EntityTypeBuilder<ZahlungsartenDb> builder)
        {
            // No schema is passed here, so any schema comes from model-wide settings or from the
            // connection.
            builder.ToTable("ZAHLUNGSARTEN");
            // The anonymous type has one member, so this yields a single-column key on ID, the
            // same as HasKey(e => e.ID). Adding members here would create a composite key and
            // change every lookup by key.
            builder.HasKey(e => new { e.ID });
            // ID is stored in column ZartID as Char of length 14. HasValueGenerator makes EF Core
            // ask RadixNewIdValueGenerator for a value when an entity is added while its ID still
            // holds the CLR default, so callers can leave it unset. An ID already set by the
            // caller is kept.
            builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ZartID").HasValueGenerator<RadixNewIdValueGenerator>();
            // FirmaID and TxtID have no HasColumnName, so their columns take the property names
            // and only the type and width are fixed here.
            builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(3); //FirmaID
            // EF Core does not check the declared max length before saving, so an over-long Kode
            // is left to the database to reject.
            builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(6).HasColumnName("ZartKode"); //Kode
            // The three short-description properties share the same Varchar2(30) shape and differ
            // only in the trailing digit of the property and column names.
            builder.Property(e => e.KurzBez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ZartKurzBez1");
            builder.Property(e => e.KurzBez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ZartKurzBez2");
            builder.Property(e => e.KurzBez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ZartKurzBez3");
            builder.Property(e => e.TxtID).HasColumnType("Char").HasMaxLength(14); //TxtID
            builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ZArtBemerkung");
            // From here on most properties set only a column name. Their store type then comes
            // from the provider's default mapping for each property's CLR type, which is declared
            // on ZahlungsartenDb.
            builder.Property(e => e.Dokument).HasColumnName("ZArtDokument");
            builder.Property(e => e.DokumentRate1).HasColumnName("ZArtDokumentRate1");
            builder.Property(e => e.RateAb).HasColumnName("ZartRateAb");
            builder.Property(e => e.AnzahlRaten).HasColumnName("ZArtAnzahlRaten");
            // Rates 1 to 6 and X each map four columns, Monat, Tage, Ziel and FixerTag, named as
            // the property with a ZArt prefix. A fifth column per rate, FixerMonat, is mapped
            // further down.
            builder.Property(e => e.Rate1Monat).HasColumnName("ZArtRate1Monat");
            builder.Property(e => e.Rate1Tage).HasColumnName("ZArtRate1Tage");
            builder.Property(e => e.Rate1Ziel).HasColumnName("ZArtRate1Ziel");
            builder.Property(e => e.Rate1FixerTag).HasColumnName("ZArtRate1FixerTag");
            builder.Property(e => e.Rate2Monat).HasColumnName("ZArtRate2Monat");
            builder.Property(e => e.Rate2Tage).HasColumnName("ZArtRate2Tage");
            builder.Property(e => e.Rate2Ziel).HasColumnName("ZArtRate2Ziel");
            builder.Property(e => e.Rate2FixerTag).HasColumnName("ZArtRate2FixerTag");
            builder.Property(e => e.Rate3Monat).HasColumnName("ZArtRate3Monat");
            builder.Property(e => e.Rate3Tage).HasColumnName("ZArtRate3Tage");
            builder.Property(e => e.Rate3Ziel).HasColumnName("ZArtRate3Ziel");
            builder.Property(e => e.Rate3FixerTag).HasColumnName("ZArtRate3FixerTag");
            builder.Property(e => e.Rate4Monat).HasColumnName("ZArtRate4Monat");
            builder.Property(e => e.Rate4Tage).HasColumnName("ZArtRate4Tage");
            builder.Property(e => e.Rate4Ziel).HasColumnName("ZArtRate4Ziel");
            builder.Property(e => e.Rate4FixerTag).HasColumnName("ZArtRate4FixerTag");
            builder.Property(e => e.Rate5Monat).HasColumnName("ZArtRate5Monat");
            builder.Property(e => e.Rate5Tage).HasColumnName("ZArtRate5Tage");
            builder.Property(e => e.Rate5Ziel).HasColumnName("ZArtRate5Ziel");
            builder.Property(e => e.Rate5FixerTag).HasColumnName("ZArtRate5FixerTag");
            builder.Property(e => e.Rate6Monat).HasColumnName("ZArtRate6Monat");
            builder.Property(e => e.Rate6Tage).HasColumnName("ZArtRate6Tage");
            builder.Property(e => e.Rate6Ziel).HasColumnName("ZArtRate6Ziel");
            builder.Property(e => e.Rate6FixerTag).HasColumnName("ZArtRate6FixerTag");
            builder.Property(e => e.RateXMonat).HasColumnName("ZArtRateXMonat");
            builder.Property(e => e.RateXTage).HasColumnName("ZArtRateXTage");
            builder.Property(e => e.RateXZiel).HasColumnName("ZArtRateXZiel");
            builder.Property(e => e.RateXFixerTag).HasColumnName("ZArtRateXFixerTag");
            builder.Property(e => e.Kunde).HasColumnName("ZArtKunde");
            builder.Property(e => e.Lieferant).HasColumnName("ZArtLieferant");
            builder.Property(e => e.Stempelsteuer).HasColumnName("ZartStempelsteuer");
            builder.Property(e => e.Rabatt).HasColumnName("ZartRabatt");
            builder.Property(e => e.UnsichereTage).HasColumnName("ZartUnsichereTage");
            builder.Property(e => e.UnsicherAb).HasColumnName("ZartUnsicherAb");
            // The Waren, MwSt, Stempel, Bank, Verpack, Transport and WSpesen groups all follow one
            // pattern of nine columns: a Teil column, a Rate column, then Rate1 to Rate6 and
            // RateX.
            builder.Property(e => e.WarenTeil).HasColumnName("ZartWarenTeil");
            builder.Property(e => e.WarenRate).HasColumnName("ZartWarenRate");
            builder.Property(e => e.WarenRate1).HasColumnName("ZartWarenRate1");
            builder.Property(e => e.WarenRate2).HasColumnName("ZartWarenRate2");
            // Column prefixes switch between Zart and ZArt, even within one group as here. Each
            // string must match the table's column exactly as written.
            builder.Property(e => e.WarenRate3).HasColumnName("ZArtWarenRate3");
            builder.Property(e => e.WarenRate4).HasColumnName("ZArtWarenRate4");
            builder.Property(e => e.WarenRate5).HasColumnName("ZArtWarenRate5");
            builder.Property(e => e.WarenRate6).HasColumnName("ZArtWarenRate6");
            builder.Property(e => e.WarenRateX).HasColumnName("ZartWarenRateX");
            builder.Property(e => e.MwStTeil).HasColumnName("ZartMwStTeil");
            builder.Property(e => e.MwStRate).HasColumnName("ZartMwStRate");
            builder.Property(e => e.MwStRate1).HasColumnName("ZArtMwStRate1");
            builder.Property(e => e.MwStRate2).HasColumnName("ZArtMwStRate2");
            builder.Property(e => e.MwStRate3).HasColumnName("ZArtMwStRate3");
            builder.Property(e => e.MwStRate4).HasColumnName("ZArtMwStRate4");
            builder.Property(e => e.MwStRate5).HasColumnName("ZArtMwStRate5");
            builder.Property(e => e.MwStRate6).HasColumnName("ZArtMwStRate6");
            builder.Property(e => e.MwStRateX).HasColumnName("ZArtMwStRateX");
            builder.Property(e => e.StempelTeil).HasColumnName("ZArtStempelTeil");
            builder.Property(e => e.StempelRate).HasColumnName("ZArtStempelRate");
            builder.Property(e => e.StempelRate1).HasColumnName("ZArtStempelRate1");
            builder.Property(e => e.StempelRate2).HasColumnName("ZArtStempelRate2");
            builder.Property(e => e.StempelRate3).HasColumnName("ZArtStempelRate3");
            builder.Property(e => e.StempelRate4).HasColumnName("ZArtStempelRate4");
            builder.Property(e => e.StempelRate5).HasColumnName("ZArtStempelRate5");
            builder.Property(e => e.StempelRate6).HasColumnName("ZArtStempelRate6");
            builder.Property(e => e.StempelRateX).HasColumnName("ZArtStempelRateX");
            builder.Property(e => e.BankTeil).HasColumnName("ZArtBankTeil");
            builder.Property(e => e.BankRate).HasColumnName("ZArtBankRate");
            builder.Property(e => e.BankRate1).HasColumnName("ZArtBankRate1");
            builder.Property(e => e.BankRate2).HasColumnName("ZArtBankRate2");
            builder.Property(e => e.BankRate3).HasColumnName("ZArtBankRate3");
            builder.Property(e => e.BankRate4).HasColumnName("ZArtBankRate4");
            builder.Property(e => e.BankRate5).HasColumnName("ZArtBankRate5");
            builder.Property(e => e.BankRate6).HasColumnName("ZArtBankRate6");
            builder.Property(e => e.BankRateX).HasColumnName("ZArtBankRateX");
            builder.Property(e => e.VerpackTeil).HasColumnName("ZArtVerpackTeil");
            builder.Property(e => e.VerpackRate).HasColumnName("ZArtVerpackRate");
            builder.Property(e => e.VerpackRate1).HasColumnName("ZArtVerpackRate1");
            builder.Property(e => e.VerpackRate2).HasColumnName("ZArtVerpackRate2");
            builder.Property(e => e.VerpackRate3).HasColumnName("ZArtVerpackRate3");
            builder.Property(e => e.VerpackRate4).HasColumnName("ZArtVerpackRate4");
            builder.Property(e => e.VerpackRate5).HasColumnName("ZArtVerpackRate5");
            builder.Property(e => e.VerpackRate6).HasColumnName("ZArtVerpackRate6");
            builder.Property(e => e.VerpackRateX).HasColumnName("ZArtVerpackRateX");
            builder.Property(e => e.TransportTeil).HasColumnName("ZArtTransportTeil");
            builder.Property(e => e.TransportRate).HasColumnName("ZArtTransportRate");
            builder.Property(e => e.TransportRate1).HasColumnName("ZArtTransportRate1");
            builder.Property(e => e.TransportRate2).HasColumnName("ZArtTransportRate2");
            builder.Property(e => e.TransportRate3).HasColumnName("ZArtTransportRate3");
            builder.Property(e => e.TransportRate4).HasColumnName("ZArtTransportRate4");
            builder.Property(e => e.TransportRate5).HasColumnName("ZArtTransportRate5");
            builder.Property(e => e.TransportRate6).HasColumnName("ZArtTransportRate6");
            builder.Property(e => e.TransportRateX).HasColumnName("ZArtTransportRateX");
            builder.Property(e => e.WSpesenTeil).HasColumnName("ZArtWSpesenTeil");
            builder.Property(e => e.WSpesenRate).HasColumnName("ZArtWSpesenRate");
            builder.Property(e => e.WSpesenRate1).HasColumnName("ZArtWSpesenRate1");
            builder.Property(e => e.WSpesenRate2).HasColumnName("ZArtWSpesenRate2");
            builder.Property(e => e.WSpesenRate3).HasColumnName("ZArtWSpesenRate3");
            builder.Property(e => e.WSpesenRate4).HasColumnName("ZArtWSpesenRate4");
            builder.Property(e => e.WSpesenRate5).HasColumnName("ZArtWSpesenRate5");
            builder.Property(e => e.WSpesenRate6).HasColumnName("ZArtWSpesenRate6");
            builder.Property(e => e.WSpesenRateX).HasColumnName("ZArtWSpesenRateX");
            // The three Alternative properties here, and AlternativeDrucken further down, all map
            // to columns starting with ZArtAlternative.
            builder.Property(e => e.AlternativeTage).HasColumnName("ZArtAlternativeTage");
            builder.Property(e => e.AlternativeRabatt).HasColumnName("ZArtAlternativeRabatt");
            builder.Property(e => e.AlternativeGrundlage).HasColumnName("ZArtAlternativeGrundlage");
            builder.Property(e => e.Gesperrt).HasColumnName("ZArtGesperrt");
            builder.Property(e => e.Inaktiv).HasColumnName("ZArtInAktiv");

            // Because UpdateCnt is a concurrency token, its original value is added to the WHERE
            // clause of each UPDATE and DELETE that EF Core sends for this row. For example, if
            // two contexts both load UpdateCnt 5 and the stored value becomes 6 before the second
            // one saves, that save still filters on 5. It then affects no row, and SaveChanges
            // throws DbUpdateConcurrencyException. No value generation is configured here for
            // UpdateCnt.
            builder.Property(e => e.UpdateCnt).IsConcurrencyToken(); //Concurrency
            //Base
            builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14); //CreateUser
            // CreateUser and UpdateUser keep their property names as column names and use the same
            // Char(14) width as the key column.
            builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14); //UpdateUser
            builder.Property(e => e.AlternativeDrucken).HasColumnName("ZArtAlternativeDrucken");
            builder.Property(e => e.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ZArtExternKey");
            builder.Property(e => e.IntraInkasso).HasColumnName("ZArtIntraInkasso");
            // ZArtAlternativZArtID has the key's Char(14) shape because it holds the ID of another
            // row in this table, as the self-referencing relationship at the end declares.
            builder.Property(e => e.ZArtAlternativZArtID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.AlternativZArtLimitHW).HasColumnName("ZArtAlternativZArtLimitHW");
            // These FixerMonat columns complete the per-rate blocks above, one each for rates 1 to
            // 6 and X.
            builder.Property(e => e.Rate1FixerMonat).HasColumnName("ZArtRate1FixerMonat");
            builder.Property(e => e.Rate2FixerMonat).HasColumnName("ZArtRate2FixerMonat");
            builder.Property(e => e.Rate3FixerMonat).HasColumnName("ZArtRate3FixerMonat");
            builder.Property(e => e.Rate4FixerMonat).HasColumnName("ZArtRate4FixerMonat");
            builder.Property(e => e.Rate5FixerMonat).HasColumnName("ZArtRate5FixerMonat");
            builder.Property(e => e.Rate6FixerMonat).HasColumnName("ZArtRate6FixerMonat");
            builder.Property(e => e.RateXFixerMonat).HasColumnName("ZArtRateXFixerMonat");
            builder.Property(e => e.AutoZahlungInFakt).HasColumnName("ZArtAutoZahlungInFakt");
            // ZahlungKontoID keeps its property name as its column name and serves as the foreign
            // key to KontenDb configured at the end.
            builder.Property(e => e.ZahlungKontoID).HasColumnType("Char").HasMaxLength(14);
            // Both Modalita columns are Varchar2 of at most four characters, while the two Tipo
            // columns below are fixed Char(5).
            builder.Property(e => e.ModalitaPagamentoErsteRate).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("ZartModalitaPagamentoErsteRate");
            builder.Property(e => e.ModalitaPagamento).HasColumnType("Varchar2").HasMaxLength(4).HasColumnName("ZartModalitaPagamento");
            builder.Property(e => e.VKDokTyp).HasColumnName("ZArtVKDokTyp");
            // ZartZahlMandKode is a fixed three-character Char column.
            builder.Property(e => e.ZahlMandKode).HasColumnType("Char").HasMaxLength(3).HasColumnName("ZartZahlMandKode");
            builder.Property(e => e.InSalesAppAnzeigen).HasColumnName("ZArtInSalesAppAnzeigen");
            builder.Property(e => e.TipoPagamento).HasColumnType("Char").HasMaxLength(5).HasColumnName("ZartTipoPagamento");
            builder.Property(e => e.TipoPagamentoErsteRate).HasColumnType("Char").HasMaxLength(5).HasColumnName("ZartTipoPagamentoErsteRate");
            // ZahlMandKodeXML allows up to 100 characters, unlike the Char(3) ZartZahlMandKode
            // column above.
            builder.Property(e => e.ZahlMandKodeXML).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ZartZahlMandKodeXML");
            builder.Property(e => e.XRecType).HasColumnType("Char").HasMaxLength(5).HasColumnName("ZartXRecType");
            // BnkKtoID gets a Char(14) column under its own name, but this method declares no
            // relationship for it.
            builder.Property(e => e.BnkKtoID).HasColumnType("Char").HasMaxLength(14);
            builder.Property(e => e.ReceiptPaymentType).HasColumnName("ZartReceiptPaymentType");
            // Navigation properties
            builder.HasOne<ZahlungsartenDb>(q => q.Zahlungsarten_ZArtAlternativZArtID).WithMany().HasForeignKey(q => q.ZArtAlternativZArtID);
            // Both relationships use WithMany() without a collection, so the principal side has no
            // navigation back. The self-reference links a row to another ZAHLUNGSARTEN row through
            // ZArtAlternativZArtID, and this one links ZahlungKontoID to KontenDb's primary key.
            // Whether either link is required depends on the nullability of the foreign-key
            // properties, which this method does not set.
            builder.HasOne<KontenDb>(q => q.Konten_ZahlungKontoID).WithMany().HasForeignKey(q => q.ZahlungKontoID);
        }
    }
}
