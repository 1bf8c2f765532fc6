/*
 * Maps the ZahlungsartenDb entity onto the ZAHLUNGSARTEN table for Entity Framework Core. It sets
 * the table name, a single-column key filled by RadixNewIdValueGenerator, the column name, store
 * type and length of each property, an optimistic concurrency token and two references resolved
 * through foreign keys. EF Core calls Configure while it builds the model, and queries, inserts
 * and updates of ZahlungsartenDb then use these mappings. Properties given no column name keep
 * their own name as the column name, and those given no column type get the provider's default for
 * their CLR type.
 */
using JalraRo.Core.BL.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales.Configuration;

public class ZahlungsartenDbConfiguration : IEntityTypeConfiguration<ZahlungsartenDb>
{
    public void Configure(EntityTypeBuilder<ZahlungsartenDb> builder)
    {
        // Without this call EF would pick the table name by convention; the string is used as
        // written, so its upper case is part of the identifier.
        builder.ToTable("ZAHLUNGSARTEN");

        // An anonymous type with one member gives the same single-column key as HasKey(e => e.ID);
        // adding a member here would make the key composite and change what Find expects.
        builder.HasKey(e => new { e.ID });

        // The key lives in a fixed-width 14-character column named ZartID while the property stays
        // ID. When an entity is added with ID still at its default, EF asks
        // RadixNewIdValueGenerator for a value; an ID set beforehand is kept. CHAR columns are
        // blank-padded to their width, so a value such as 'A1' is stored as 'A1' followed by
        // twelve spaces.
        builder.Property(e => e.ID).HasColumnType("Char").HasMaxLength(14).HasColumnName("ZartID").HasValueGenerator<RadixNewIdValueGenerator>();
        // FirmaID, TxtID, CreateUser, UpdateUser, ZArtAlternativZArtID, ZahlungKontoID, BnkKtoID
        // and UpdateCnt get no HasColumnName, so their columns carry exactly the property names.
        builder.Property(e => e.FirmaID).HasColumnType("Char").HasMaxLength(03);
        builder.Property(e => e.Kode).HasColumnType("Char").HasMaxLength(06).HasColumnName("ZartKode");
        // The three KurzBez columns are identical Varchar2(30) slots that differ only in suffix;
        // Varchar2 is an Oracle store type, so this mapping is written for an Oracle provider.
        builder.Property(e => e.KurzBez1).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ZartKurzBez1");
        builder.Property(e => e.KurzBez2).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ZartKurzBez2");
        builder.Property(e => e.KurzBez3).HasColumnType("Varchar2").HasMaxLength(30).HasColumnName("ZartKurzBez3");
        builder.Property(e => e.TxtID).HasColumnType("Char").HasMaxLength(14);
        // This mapping does not trim values longer than the declared length; rejecting them is
        // left to the database.
        builder.Property(e => e.Bemerkung).HasColumnType("Varchar2").HasMaxLength(500).HasColumnName("ZArtBemerkung");
        // From here on most properties get only a column name, so their store type follows the CLR
        // type of the property. The column prefix varies between 'Zart' and 'ZArt' from property
        // to property. These strings are sent as written, so they must match the database names
        // exactly, not a tidied spelling.
        builder.Property(e => e.Dokument).HasColumnName("ZArtDokument");
        builder.Property(e => e.DokumentRate1).HasColumnName("ZArtDokumentRate1");
        builder.Property(e => e.RateAb).HasColumnName("ZartRateAb");
        builder.Property(e => e.AnzahlRaten).HasColumnName("ZArtAnzahlRaten");
        // Rate1 to Rate6 and RateX each map the fields Monat, Tage, Ziel and FixerTag to a column
        // named with the prefix plus the property name. Their FixerMonat counterparts are mapped
        // further down, so adding a rate slot means five new mappings in two places.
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
        // The groups Waren, MwSt, Stempel, Bank, Verpack, Transport and WSpesen each map nine
        // properties: Teil, Rate, Rate1 to Rate6 and RateX. Within a group the prefix switches
        // case, for example ZartWarenRate2 next to ZArtWarenRate3.
        builder.Property(e => e.WarenTeil).HasColumnName("ZartWarenTeil");
        builder.Property(e => e.WarenRate).HasColumnName("ZartWarenRate");
        builder.Property(e => e.WarenRate1).HasColumnName("ZartWarenRate1");
        builder.Property(e => e.WarenRate2).HasColumnName("ZartWarenRate2");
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
        builder.Property(e => e.AlternativeTage).HasColumnName("ZArtAlternativeTage");
        builder.Property(e => e.AlternativeRabatt).HasColumnName("ZArtAlternativeRabatt");
        builder.Property(e => e.AlternativeGrundlage).HasColumnName("ZArtAlternativeGrundlage");
        // Gesperrt and Inaktiv are plain columns; this configuration adds no query filter on them,
        // so rows flagged this way are still returned by ordinary queries.
        builder.Property(e => e.Gesperrt).HasColumnName("ZArtGesperrt");
        // The column is spelled ZArtInAktiv with a capital A in the middle, unlike the property
        // name.
        builder.Property(e => e.Inaktiv).HasColumnName("ZArtInAktiv");
        // As a concurrency token, the original UpdateCnt value is added to the WHERE clause of
        // every UPDATE and DELETE EF issues for this entity. If another writer has changed it, no
        // row matches and SaveChanges throws DbUpdateConcurrencyException. Nothing here marks the
        // value as generated, so it only changes when it is set before saving.
        builder.Property(i => i.UpdateCnt).IsConcurrencyToken();
        // CreateUser and UpdateUser share the 14-character fixed width used by the key column.
        builder.Property(e => e.CreateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.UpdateUser).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.AlternativeDrucken).HasColumnName("ZArtAlternativeDrucken");
        builder.Property(e => e.ExternKey).HasColumnType("Varchar2").HasMaxLength(25).HasColumnName("ZArtExternKey");
        builder.Property(e => e.IntraInkasso).HasColumnName("ZArtIntraInkasso");
        // ZArtAlternativZArtID is the foreign key of the first relationship configured below. Its
        // Char(14) width matches ZartID, so any key value fits.
        builder.Property(e => e.ZArtAlternativZArtID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.AlternativZArtLimitHW).HasColumnName("ZArtAlternativZArtLimitHW");
        // These FixerMonat columns complete the per-rate fields that start with Rate1Monat, one
        // column per rate slot including RateX.
        builder.Property(e => e.Rate1FixerMonat).HasColumnName("ZArtRate1FixerMonat");
        builder.Property(e => e.Rate2FixerMonat).HasColumnName("ZArtRate2FixerMonat");
        builder.Property(e => e.Rate3FixerMonat).HasColumnName("ZArtRate3FixerMonat");
        builder.Property(e => e.Rate4FixerMonat).HasColumnName("ZArtRate4FixerMonat");
        builder.Property(e => e.Rate5FixerMonat).HasColumnName("ZArtRate5FixerMonat");
        builder.Property(e => e.Rate6FixerMonat).HasColumnName("ZArtRate6FixerMonat");
        builder.Property(e => e.RateXFixerMonat).HasColumnName("ZArtRateXFixerMonat");
        builder.Property(e => e.AutoZahlungInFakt).HasColumnName("ZArtAutoZahlungInFakt");
        // ZahlungKontoID holds the key of the entity reached through Konten_ZahlungKontoID, wired
        // up at the end of Configure.
        builder.Property(e => e.ZahlungKontoID).HasColumnType("Char").HasMaxLength(14);
        // The two ModalitaPagamento columns are variable-length Varchar2(4), so shorter codes are
        // stored unpadded. The TipoPagamento pair below uses fixed Char(5), which pads shorter
        // codes with spaces.
        builder.Property(e => e.ModalitaPagamentoErsteRate).HasColumnType("Varchar2").HasMaxLength(04).HasColumnName("ZartModalitaPagamentoErsteRate");
        builder.Property(e => e.ModalitaPagamento).HasColumnType("Varchar2").HasMaxLength(04).HasColumnName("ZartModalitaPagamento");
        builder.Property(e => e.VKDokTyp).HasColumnName("ZArtVKDokTyp");
        // ZahlMandKode (Char 3) and ZahlMandKodeXML (Varchar2 100) are independent columns, and
        // nothing in this mapping keeps them consistent.
        builder.Property(e => e.ZahlMandKode).HasColumnType("Char").HasMaxLength(03).HasColumnName("ZartZahlMandKode");
        builder.Property(e => e.InSalesAppAnzeigen).HasColumnName("ZArtInSalesAppAnzeigen");
        builder.Property(e => e.TipoPagamento).HasColumnType("Char").HasMaxLength(05).HasColumnName("ZartTipoPagamento");
        builder.Property(e => e.TipoPagamentoErsteRate).HasColumnType("Char").HasMaxLength(05).HasColumnName("ZartTipoPagamentoErsteRate");
        builder.Property(e => e.ZahlMandKodeXML).HasColumnType("Varchar2").HasMaxLength(100).HasColumnName("ZartZahlMandKodeXML");
        builder.Property(e => e.XRecType).HasColumnType("Char").HasMaxLength(05).HasColumnName("ZartXRecType");
        // BnkKtoID is mapped only as a column; this configuration sets up no relationship for it.
        builder.Property(e => e.BnkKtoID).HasColumnType("Char").HasMaxLength(14);
        builder.Property(e => e.ReceiptPaymentType).HasColumnName("ZartReceiptPaymentType");

        // The reference Zahlungsarten_ZArtAlternativZArtID is resolved through
        // ZArtAlternativZArtID. WithMany() without an argument leaves the principal without a
        // collection navigation back, so many rows may point at the same target. The key is
        // matched against the principal's primary key. Whether the reference is required follows
        // the nullability of ZArtAlternativZArtID, and EF's default delete behaviour follows from
        // that: cascade when required, ClientSetNull when optional.
        builder.HasOne(q => q.Zahlungsarten_ZArtAlternativZArtID)
            .WithMany()
            .HasForeignKey(q => q.ZArtAlternativZArtID);

        // The same pattern applies to Konten_ZahlungKontoID, whose target must have ZahlungKontoID
        // as its primary key value. These explicit HasForeignKey calls are needed because the
        // property names don't follow the navigation-name-plus-key pattern EF uses to find foreign
        // keys by convention.
        builder.HasOne(q => q.Konten_ZahlungKontoID)
            .WithMany()
            .HasForeignKey(q => q.ZahlungKontoID);
    }
}
