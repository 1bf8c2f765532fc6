/*
 * Maps the ZahlungsartenDb entity onto the ZAHLUNGSARTEN table for Entity Framework Core. It sets
 * the key, the column names, the store types and the string lengths. It also sets a concurrency
 * token and a link from one row to another row of the same table. EF Core calls Configure while it
 * builds the model, so these settings shape every query and save for this entity, but no query
 * runs here. Properties with no HasColumnName keep their property name as the column name.
 * Properties with no HasColumnType get the provider's default type for their CLR type.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer.Configuration
{
    /// <summary>
    /// Implements IEntityTypeConfiguration so the model builder can apply it. It keeps no state;
    /// all its work is in the calls Configure makes on the builder it receives.
    /// </summary>
    public class ZahlungsartenDbConfiguration : IEntityTypeConfiguration<ZahlungsartenDb>
    {
        /// <summary>
        /// Each call below configures one property of the entity, and their order does not change
        /// the result. A second call for the same property would override the facets set earlier.
        /// Any column string that differs from the real table only fails when SQL runs, not here.
        /// </summary>
        public void Configure(EntityTypeBuilder<ZahlungsartenDb> builder)
        {
            // Without this call, EF Core would name the table from the DbSet property or the class
            // name, not ZAHLUNGSARTEN.
            builder.ToTable("ZAHLUNGSARTEN");
            // The anonymous type with one member gives the same single-column key as HasKey(k =>
            // k.ID). Adding a member to it would make the key composite.
            builder.HasKey(k => new { k.ID });

            // The value generator runs when an entity is added with ID still at its default value,
            // so callers need not set the key themselves. An ID already set before the add is
            // kept. The 14-character fixed width matches the other Char(14) id columns below.
            builder.Property(p => p.ID)
                .HasColumnName("ZartID")
                .HasColumnType("Char")
                .HasMaxLength(14)
                .HasValueGenerator<RadixNewIdValueGenerator>();

            // There is no HasColumnName here, so the column is named FirmaID after the property.
            // The same holds for TxtID, CreateUser, UpdateUser, ZArtAlternativZArtID,
            // ZahlungKontoID and BnkKtoID.
            builder.Property(p => p.FirmaID)
                .HasColumnType("Char")
                .HasMaxLength(3);

            // HasColumnType gives the store type by name, and HasMaxLength sets the length as a
            // separate facet. A change of width needs the length changed; the type string can stay
            // as it is.
            builder.Property(p => p.Kode)
                .HasColumnName("ZartKode")
                .HasColumnType("Char")
                .HasMaxLength(6);

            // The three short descriptions share the same shape, Varchar2 with 30 characters. Keep
            // them aligned if one of them changes.
            builder.Property(p => p.KurzBez1)
                .HasColumnName("ZartKurzBez1")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            builder.Property(p => p.KurzBez2)
                .HasColumnName("ZartKurzBez2")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            builder.Property(p => p.KurzBez3)
                .HasColumnName("ZartKurzBez3")
                .HasColumnType("Varchar2")
                .HasMaxLength(30);

            // TxtID has the same Char(14) shape as the key and the other id columns.
            builder.Property(p => p.TxtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // This is the widest text column mapped here, at 500 characters.
            builder.Property(p => p.Bemerkung)
                .HasColumnName("ZArtBemerkung")
                .HasColumnType("Varchar2")
                .HasMaxLength(500);

            // From here on, many properties set only a column name. Their store type then comes
            // from the property's CLR type through the provider's default mapping.
            builder.Property(p => p.Dokument)
                .HasColumnName("ZArtDokument");

            builder.Property(p => p.DokumentRate1)
                .HasColumnName("ZArtDokumentRate1");

            // Only the column name is set for RateAb, so its store type also follows from its CLR
            // type.
            builder.Property(p => p.RateAb)
                .HasColumnName("ZartRateAb");

            // Starts the installment columns. Rate1 to Rate6 and RateX each map four columns in
            // the same order: Monat, Tage, Ziel and FixerTag. Each instalment's FixerMonat is
            // mapped further down.
            builder.Property(p => p.AnzahlRaten)
                .HasColumnName("ZArtAnzahlRaten");

            // Rate1 is the first of the four-column groups. If another instalment is added, it
            // needs all four of these columns, plus a FixerMonat mapping, to stay in step.
            builder.Property(p => p.Rate1Monat)
                .HasColumnName("ZArtRate1Monat");

            builder.Property(p => p.Rate1Tage)
                .HasColumnName("ZArtRate1Tage");

            builder.Property(p => p.Rate1Ziel)
                .HasColumnName("ZArtRate1Ziel");

            builder.Property(p => p.Rate1FixerTag)
                .HasColumnName("ZArtRate1FixerTag");

            builder.Property(p => p.Rate2Monat)
                .HasColumnName("ZArtRate2Monat");

            builder.Property(p => p.Rate2Tage)
                .HasColumnName("ZArtRate2Tage");

            builder.Property(p => p.Rate2Ziel)
                .HasColumnName("ZArtRate2Ziel");

            builder.Property(p => p.Rate2FixerTag)
                .HasColumnName("ZArtRate2FixerTag");

            builder.Property(p => p.Rate3Monat)
                .HasColumnName("ZArtRate3Monat");

            builder.Property(p => p.Rate3Tage)
                .HasColumnName("ZArtRate3Tage");

            builder.Property(p => p.Rate3Ziel)
                .HasColumnName("ZArtRate3Ziel");

            builder.Property(p => p.Rate3FixerTag)
                .HasColumnName("ZArtRate3FixerTag");

            builder.Property(p => p.Rate4Monat)
                .HasColumnName("ZArtRate4Monat");

            builder.Property(p => p.Rate4Tage)
                .HasColumnName("ZArtRate4Tage");

            builder.Property(p => p.Rate4Ziel)
                .HasColumnName("ZArtRate4Ziel");

            builder.Property(p => p.Rate4FixerTag)
                .HasColumnName("ZArtRate4FixerTag");

            builder.Property(p => p.Rate5Monat)
                .HasColumnName("ZArtRate5Monat");

            builder.Property(p => p.Rate5Tage)
                .HasColumnName("ZArtRate5Tage");

            builder.Property(p => p.Rate5Ziel)
                .HasColumnName("ZArtRate5Ziel");

            builder.Property(p => p.Rate5FixerTag)
                .HasColumnName("ZArtRate5FixerTag");

            builder.Property(p => p.Rate6Monat)
                .HasColumnName("ZArtRate6Monat");

            builder.Property(p => p.Rate6Tage)
                .HasColumnName("ZArtRate6Tage");

            builder.Property(p => p.Rate6Ziel)
                .HasColumnName("ZArtRate6Ziel");

            builder.Property(p => p.Rate6FixerTag)
                .HasColumnName("ZArtRate6FixerTag");

            // RateX uses the same four suffixes as the numbered instalments, so the column names
            // keep the X.
            builder.Property(p => p.RateXMonat)
                .HasColumnName("ZArtRateXMonat");

            builder.Property(p => p.RateXTage)
                .HasColumnName("ZArtRateXTage");

            builder.Property(p => p.RateXZiel)
                .HasColumnName("ZArtRateXZiel");

            builder.Property(p => p.RateXFixerTag)
                .HasColumnName("ZArtRateXFixerTag");

            // The names of these two columns use the prefix as ZArt. The nearby columns for
            // Stempelsteuer, Rabatt and UnsichereTage use Zart. Each string must keep the casing
            // it has now.
            builder.Property(p => p.Kunde)
                .HasColumnName("ZArtKunde");

            builder.Property(p => p.Lieferant)
                .HasColumnName("ZArtLieferant");

            builder.Property(p => p.Stempelsteuer)
                .HasColumnName("ZartStempelsteuer");

            builder.Property(p => p.Rabatt)
                .HasColumnName("ZartRabatt");

            builder.Property(p => p.UnsichereTage)
                .HasColumnName("ZartUnsichereTage");

            builder.Property(p => p.UnsicherAb)
                .HasColumnName("ZartUnsicherAb");

            // Starts seven component blocks: Waren, MwSt, Stempel, Bank, Verpack, Transport and
            // WSpesen. Each block maps nine columns: Teil, Rate, Rate1 to Rate6, and RateX. These
            // match the seven instalment slots above.
            builder.Property(p => p.WarenTeil)
                .HasColumnName("ZartWarenTeil");

            builder.Property(p => p.WarenRate)
                .HasColumnName("ZartWarenRate");

            builder.Property(p => p.WarenRate1)
                .HasColumnName("ZartWarenRate1");

            builder.Property(p => p.WarenRate2)
                .HasColumnName("ZartWarenRate2");

            // Within the Waren block, the prefix changes from Zart to ZArt at WarenRate3 and
            // changes back at WarenRateX. The strings are used exactly as written.
            builder.Property(p => p.WarenRate3)
                .HasColumnName("ZArtWarenRate3");

            builder.Property(p => p.WarenRate4)
                .HasColumnName("ZArtWarenRate4");

            builder.Property(p => p.WarenRate5)
                .HasColumnName("ZArtWarenRate5");

            builder.Property(p => p.WarenRate6)
                .HasColumnName("ZArtWarenRate6");

            builder.Property(p => p.WarenRateX)
                .HasColumnName("ZartWarenRateX");

            // The MwSt block has the same nine-column layout. It starts with the Zart prefix and
            // uses ZArt from MwStRate1 on.
            builder.Property(p => p.MwStTeil)
                .HasColumnName("ZartMwStTeil");

            builder.Property(p => p.MwStRate)
                .HasColumnName("ZartMwStRate");

            builder.Property(p => p.MwStRate1)
                .HasColumnName("ZArtMwStRate1");

            builder.Property(p => p.MwStRate2)
                .HasColumnName("ZArtMwStRate2");

            builder.Property(p => p.MwStRate3)
                .HasColumnName("ZArtMwStRate3");

            builder.Property(p => p.MwStRate4)
                .HasColumnName("ZArtMwStRate4");

            builder.Property(p => p.MwStRate5)
                .HasColumnName("ZArtMwStRate5");

            builder.Property(p => p.MwStRate6)
                .HasColumnName("ZArtMwStRate6");

            builder.Property(p => p.MwStRateX)
                .HasColumnName("ZArtMwStRateX");

            // The Stempel, Bank, Verpack, Transport and WSpesen blocks all use the ZArt prefix on
            // all of their nine columns.
            builder.Property(p => p.StempelTeil)
                .HasColumnName("ZArtStempelTeil");

            builder.Property(p => p.StempelRate)
                .HasColumnName("ZArtStempelRate");

            builder.Property(p => p.StempelRate1)
                .HasColumnName("ZArtStempelRate1");

            builder.Property(p => p.StempelRate2)
                .HasColumnName("ZArtStempelRate2");

            builder.Property(p => p.StempelRate3)
                .HasColumnName("ZArtStempelRate3");

            builder.Property(p => p.StempelRate4)
                .HasColumnName("ZArtStempelRate4");

            builder.Property(p => p.StempelRate5)
                .HasColumnName("ZArtStempelRate5");

            builder.Property(p => p.StempelRate6)
                .HasColumnName("ZArtStempelRate6");

            builder.Property(p => p.StempelRateX)
                .HasColumnName("ZArtStempelRateX");

            builder.Property(p => p.BankTeil)
                .HasColumnName("ZArtBankTeil");

            builder.Property(p => p.BankRate)
                .HasColumnName("ZArtBankRate");

            builder.Property(p => p.BankRate1)
                .HasColumnName("ZArtBankRate1");

            builder.Property(p => p.BankRate2)
                .HasColumnName("ZArtBankRate2");

            builder.Property(p => p.BankRate3)
                .HasColumnName("ZArtBankRate3");

            builder.Property(p => p.BankRate4)
                .HasColumnName("ZArtBankRate4");

            builder.Property(p => p.BankRate5)
                .HasColumnName("ZArtBankRate5");

            builder.Property(p => p.BankRate6)
                .HasColumnName("ZArtBankRate6");

            builder.Property(p => p.BankRateX)
                .HasColumnName("ZArtBankRateX");

            builder.Property(p => p.VerpackTeil)
                .HasColumnName("ZArtVerpackTeil");

            builder.Property(p => p.VerpackRate)
                .HasColumnName("ZArtVerpackRate");

            builder.Property(p => p.VerpackRate1)
                .HasColumnName("ZArtVerpackRate1");

            builder.Property(p => p.VerpackRate2)
                .HasColumnName("ZArtVerpackRate2");

            builder.Property(p => p.VerpackRate3)
                .HasColumnName("ZArtVerpackRate3");

            builder.Property(p => p.VerpackRate4)
                .HasColumnName("ZArtVerpackRate4");

            builder.Property(p => p.VerpackRate5)
                .HasColumnName("ZArtVerpackRate5");

            builder.Property(p => p.VerpackRate6)
                .HasColumnName("ZArtVerpackRate6");

            builder.Property(p => p.VerpackRateX)
                .HasColumnName("ZArtVerpackRateX");

            builder.Property(p => p.TransportTeil)
                .HasColumnName("ZArtTransportTeil");

            builder.Property(p => p.TransportRate)
                .HasColumnName("ZArtTransportRate");

            builder.Property(p => p.TransportRate1)
                .HasColumnName("ZArtTransportRate1");

            builder.Property(p => p.TransportRate2)
                .HasColumnName("ZArtTransportRate2");

            builder.Property(p => p.TransportRate3)
                .HasColumnName("ZArtTransportRate3");

            builder.Property(p => p.TransportRate4)
                .HasColumnName("ZArtTransportRate4");

            builder.Property(p => p.TransportRate5)
                .HasColumnName("ZArtTransportRate5");

            builder.Property(p => p.TransportRate6)
                .HasColumnName("ZArtTransportRate6");

            builder.Property(p => p.TransportRateX)
                .HasColumnName("ZArtTransportRateX");

            // The WSpesen block is the last of the seven blocks, with the same Teil, Rate, Rate1
            // to Rate6 and RateX layout.
            builder.Property(p => p.WSpesenTeil)
                .HasColumnName("ZArtWSpesenTeil");

            builder.Property(p => p.WSpesenRate)
                .HasColumnName("ZArtWSpesenRate");

            builder.Property(p => p.WSpesenRate1)
                .HasColumnName("ZArtWSpesenRate1");

            builder.Property(p => p.WSpesenRate2)
                .HasColumnName("ZArtWSpesenRate2");

            builder.Property(p => p.WSpesenRate3)
                .HasColumnName("ZArtWSpesenRate3");

            builder.Property(p => p.WSpesenRate4)
                .HasColumnName("ZArtWSpesenRate4");

            builder.Property(p => p.WSpesenRate5)
                .HasColumnName("ZArtWSpesenRate5");

            builder.Property(p => p.WSpesenRate6)
                .HasColumnName("ZArtWSpesenRate6");

            builder.Property(p => p.WSpesenRateX)
                .HasColumnName("ZArtWSpesenRateX");

            // These three Alternative columns are mapped by name only. AlternativeDrucken further
            // down belongs to the same group.
            builder.Property(p => p.AlternativeTage)
                .HasColumnName("ZArtAlternativeTage");

            builder.Property(p => p.AlternativeRabatt)
                .HasColumnName("ZArtAlternativeRabatt");

            builder.Property(p => p.AlternativeGrundlage)
                .HasColumnName("ZArtAlternativeGrundlage");

            builder.Property(p => p.Gesperrt)
                .HasColumnName("ZArtGesperrt");

            // The column string writes InAktiv with a capital A, while the property is Inaktiv.
            // The mapping joins the two however they are cased.
            builder.Property(p => p.Inaktiv)
                .HasColumnName("ZArtInAktiv");

            // EF Core adds the original UpdateCnt value to the WHERE clause of its UPDATE and
            // DELETE statements. If no row matches, SaveChanges throws
            // DbUpdateConcurrencyException. This mapping does not change the value, so whatever
            // writes it must change it on each save for the check to catch a conflict.
            builder.Property(p => p.UpdateCnt)
                .IsConcurrencyToken();

            // The create and update user columns take their names from the properties. They use
            // the same Char(14) width as the ids.
            builder.Property(p => p.CreateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.UpdateUser)
                .HasColumnType("Char")
                .HasMaxLength(14);

            builder.Property(p => p.AlternativeDrucken)
                .HasColumnName("ZArtAlternativeDrucken");

            // ExternKey is stored as Varchar2 with 25 characters.
            builder.Property(p => p.ExternKey)
                .HasColumnName("ZArtExternKey")
                .HasColumnType("Varchar2")
                .HasMaxLength(25);

            builder.Property(p => p.IntraInkasso)
                .HasColumnName("ZArtIntraInkasso");

            // The property name is also the column name. This is the foreign key column for the
            // link to another row, set up at the end of Configure. Its Char(14) width matches the
            // key it points at.
            builder.Property(p => p.ZArtAlternativZArtID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // AlternativZArtLimitHW is mapped by name only, beside the alternative payment type id
            // above.
            builder.Property(p => p.AlternativZArtLimitHW)
                .HasColumnName("ZArtAlternativZArtLimitHW");

            // These seven FixerMonat columns finish the four-column instalment groups above: one
            // each for Rate1 to Rate6 and one for RateX.
            builder.Property(p => p.Rate1FixerMonat)
                .HasColumnName("ZArtRate1FixerMonat");

            builder.Property(p => p.Rate2FixerMonat)
                .HasColumnName("ZArtRate2FixerMonat");

            builder.Property(p => p.Rate3FixerMonat)
                .HasColumnName("ZArtRate3FixerMonat");

            builder.Property(p => p.Rate4FixerMonat)
                .HasColumnName("ZArtRate4FixerMonat");

            builder.Property(p => p.Rate5FixerMonat)
                .HasColumnName("ZArtRate5FixerMonat");

            builder.Property(p => p.Rate6FixerMonat)
                .HasColumnName("ZArtRate6FixerMonat");

            builder.Property(p => p.RateXFixerMonat)
                .HasColumnName("ZArtRateXFixerMonat");

            // From here on, mapping by name alone again leaves the store type to the CLR type.
            builder.Property(p => p.AutoZahlungInFakt)
                .HasColumnName("ZArtAutoZahlungInFakt");

            // ZahlungKontoID takes its column name from the property and has the Char(14) id
            // width.
            builder.Property(p => p.ZahlungKontoID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // Both ModalitaPagamento columns are Varchar2 with 4 characters. Longer values are
            // outside the length declared in the model.
            builder.Property(p => p.ModalitaPagamentoErsteRate)
                .HasColumnName("ZartModalitaPagamentoErsteRate")
                .HasColumnType("Varchar2")
                .HasMaxLength(4);

            builder.Property(p => p.ModalitaPagamento)
                .HasColumnName("ZartModalitaPagamento")
                .HasColumnType("Varchar2")
                .HasMaxLength(4);

            builder.Property(p => p.VKDokTyp)
                .HasColumnName("ZArtVKDokTyp");

            // ZahlMandKode is a fixed Char(3) column. ZahlMandKodeXML, further down, is a separate
            // Varchar2(100) column.
            builder.Property(p => p.ZahlMandKode)
                .HasColumnName("ZartZahlMandKode")
                .HasColumnType("Char")
                .HasMaxLength(3);

            builder.Property(p => p.InSalesAppAnzeigen)
                .HasColumnName("ZArtInSalesAppAnzeigen");

            // The two TipoPagamento columns are fixed Char(5) columns.
            builder.Property(p => p.TipoPagamento)
                .HasColumnName("ZartTipoPagamento")
                .HasColumnType("Char")
                .HasMaxLength(5);

            builder.Property(p => p.TipoPagamentoErsteRate)
                .HasColumnName("ZartTipoPagamentoErsteRate")
                .HasColumnType("Char")
                .HasMaxLength(5);

            builder.Property(p => p.ZahlMandKodeXML)
                .HasColumnName("ZartZahlMandKodeXML")
                .HasColumnType("Varchar2")
                .HasMaxLength(100);

            // XRecType uses the same Char(5) shape as the TipoPagamento columns.
            builder.Property(p => p.XRecType)
                .HasColumnName("ZartXRecType")
                .HasColumnType("Char")
                .HasMaxLength(5);

            // BnkKtoID takes its column name from the property and has the 14-character id width.
            builder.Property(p => p.BnkKtoID)
                .HasColumnType("Char")
                .HasMaxLength(14);

            // This is the last scalar mapping; only the link to the alternative row follows.
            builder.Property(p => p.ReceiptPaymentType)
                .HasColumnName("ZartReceiptPaymentType");

            // Links a row to another row of the same table through ZArtAlternativZArtID and
            // exposes that row through Zahlungsarten_ZArtAlternativZArtID. WithMany() has no
            // argument, so the referenced row has no collection that points back. Loading the
            // navigation needs an Include or another loading step, because this mapping does not
            // load it.
            builder.HasOne<ZahlungsartenDb>(q => q.Zahlungsarten_ZArtAlternativZArtID)
                .WithMany()
                .HasForeignKey(k => k.ZArtAlternativZArtID);
        }
    }
}
