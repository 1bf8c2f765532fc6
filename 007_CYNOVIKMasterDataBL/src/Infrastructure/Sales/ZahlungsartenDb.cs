/*
 * Holds one Zahlungsarten record as auto-properties with no logic. Most of the class is repeated
 * blocks. Rate1 to Rate6 and RateX each have four timing ints (Monat, Tage, Ziel, FixerTag) plus a
 * FixerMonat declared later. Each of seven cost groups (Waren, MwSt, Stempel, Bank, Verpack,
 * Transport, WSpesen) has a Teil int, a Rate int and seven double shares numbered 1 to 6 and X.
 * Unlike its sibling classes, it does not implement IEntityWithRadixInaktivGesperrt, and its
 * Inaktiv is an int. One navigation refers to this same class and one refers to KontenDb.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales;

public class ZahlungsartenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    #region Interface - IEntityWithFirmaID

    public string FirmaID { get; set; }

    #endregion

    #region Interface - IEntityWithUpdateCnt

    public long? UpdateCnt { get; set; }

    #endregion

    #region Interface - IEntityWithCreateUpdateModift

    #region IEntityWithCreateUpdate implementieren
    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }
    #endregion


    #endregion

    public string ID { get; set; }

    public string Kode { get; set; }

    /// <summary>
    /// These are three short texts instead of the Bezeichnung1 to Bezeichnung3 used by the sibling
    /// classes, and this class does not implement IEntityWithBezeichnung123.
    /// </summary>
    public string KurzBez1 { get; set; }

    public string KurzBez2 { get; set; }

    public string KurzBez3 { get; set; }

    public string TxtID { get; set; }

    public string Bemerkung { get; set; }

    public int Dokument { get; set; }

    public int DokumentRate1 { get; set; }

    public int RateAb { get; set; }

    /// <summary>
    /// Nothing ties this count to the rate blocks below, so a value such as 9 is stored even though
    /// only Rate1 to Rate6 and RateX exist.
    /// </summary>
    public int AnzahlRaten { get; set; }

    /// <summary>
    /// Each rate block is four ints that default to 0, plus a FixerMonat declared much further
    /// down. The fields of one rate are not grouped into a type, so code handling all rates must
    /// name each property.
    /// </summary>
    public int Rate1Monat { get; set; }

    public int Rate1Tage { get; set; }

    public int Rate1Ziel { get; set; }

    public int Rate1FixerTag { get; set; }

    public int Rate2Monat { get; set; }

    public int Rate2Tage { get; set; }

    public int Rate2Ziel { get; set; }

    public int Rate2FixerTag { get; set; }

    public int Rate3Monat { get; set; }

    public int Rate3Tage { get; set; }

    public int Rate3Ziel { get; set; }

    public int Rate3FixerTag { get; set; }

    public int Rate4Monat { get; set; }

    public int Rate4Tage { get; set; }

    public int Rate4Ziel { get; set; }

    public int Rate4FixerTag { get; set; }

    public int Rate5Monat { get; set; }

    public int Rate5Tage { get; set; }

    public int Rate5Ziel { get; set; }

    public int Rate5FixerTag { get; set; }

    public int Rate6Monat { get; set; }

    public int Rate6Tage { get; set; }

    public int Rate6Ziel { get; set; }

    public int Rate6FixerTag { get; set; }

    /// <summary>
    /// RateX has the same four fields as the numbered rates and its own RateXFixerMonat further
    /// down.
    /// </summary>
    public int RateXMonat { get; set; }

    public int RateXTage { get; set; }

    public int RateXZiel { get; set; }

    public int RateXFixerTag { get; set; }

    public bool Kunde { get; set; }

    public bool Lieferant { get; set; }

    public bool Stempelsteuer { get; set; }

    /// <summary>
    /// The discount is a double, like the rate shares, while AlternativZArtLimitHW further down is
    /// decimal.
    /// </summary>
    public double Rabatt { get; set; }

    public int UnsichereTage { get; set; }

    public int UnsicherAb { get; set; }

    /// <summary>
    /// The seven double shares of a group are not checked against each other, so WarenRate1 = 0.5
    /// and WarenRate2 = 0.6 are stored as given even though they add up to 1.1.
    /// </summary>
    public int WarenTeil { get; set; }

    public int WarenRate { get; set; }

    public double WarenRate1 { get; set; }

    public double WarenRate2 { get; set; }

    public double WarenRate3 { get; set; }

    public double WarenRate4 { get; set; }

    public double WarenRate5 { get; set; }

    public double WarenRate6 { get; set; }

    public double WarenRateX { get; set; }

    /// <summary>
    /// MwSt, Stempel, Bank, Verpack, Transport and WSpesen repeat the Waren layout: a Teil int, a
    /// Rate int, then shares 1 to 6 and X.
    /// </summary>
    public int MwStTeil { get; set; }

    public int MwStRate { get; set; }

    public double MwStRate1 { get; set; }

    public double MwStRate2 { get; set; }

    public double MwStRate3 { get; set; }

    public double MwStRate4 { get; set; }

    public double MwStRate5 { get; set; }

    public double MwStRate6 { get; set; }

    public double MwStRateX { get; set; }

    public int StempelTeil { get; set; }

    public int StempelRate { get; set; }

    public double StempelRate1 { get; set; }

    public double StempelRate2 { get; set; }

    public double StempelRate3 { get; set; }

    public double StempelRate4 { get; set; }

    public double StempelRate5 { get; set; }

    public double StempelRate6 { get; set; }

    public double StempelRateX { get; set; }

    public int BankTeil { get; set; }

    public int BankRate { get; set; }

    public double BankRate1 { get; set; }

    public double BankRate2 { get; set; }

    public double BankRate3 { get; set; }

    public double BankRate4 { get; set; }

    public double BankRate5 { get; set; }

    public double BankRate6 { get; set; }

    public double BankRateX { get; set; }

    public int VerpackTeil { get; set; }

    public int VerpackRate { get; set; }

    public double VerpackRate1 { get; set; }

    public double VerpackRate2 { get; set; }

    public double VerpackRate3 { get; set; }

    public double VerpackRate4 { get; set; }

    public double VerpackRate5 { get; set; }

    public double VerpackRate6 { get; set; }

    public double VerpackRateX { get; set; }

    public int TransportTeil { get; set; }

    public int TransportRate { get; set; }

    public double TransportRate1 { get; set; }

    public double TransportRate2 { get; set; }

    public double TransportRate3 { get; set; }

    public double TransportRate4 { get; set; }

    public double TransportRate5 { get; set; }

    public double TransportRate6 { get; set; }

    public double TransportRateX { get; set; }

    public int WSpesenTeil { get; set; }

    public int WSpesenRate { get; set; }

    public double WSpesenRate1 { get; set; }

    public double WSpesenRate2 { get; set; }

    public double WSpesenRate3 { get; set; }

    public double WSpesenRate4 { get; set; }

    public double WSpesenRate5 { get; set; }

    public double WSpesenRate6 { get; set; }

    public double WSpesenRateX { get; set; }

    public int AlternativeTage { get; set; }

    public double AlternativeRabatt { get; set; }

    public int AlternativeGrundlage { get; set; }

    public DateTime? Gesperrt { get; set; }

    /// <summary>
    /// Inaktiv is declared int here, whereas the classes that implement
    /// IEntityWithRadixInaktivGesperrt use bool. Because this class does not implement that
    /// interface, code that reads Inaktiv or Gesperrt through it cannot reach this record.
    /// </summary>
    public int Inaktiv { get; set; }

    public bool AlternativeDrucken { get; set; }

    public string ExternKey { get; set; }

    public int IntraInkasso { get; set; }

    public string ZArtAlternativZArtID { get; set; }

    /// <summary>
    /// The limit is decimal, so a value such as 1000.10 is held exactly, unlike the double rates
    /// above.
    /// </summary>
    public decimal AlternativZArtLimitHW { get; set; }

    /// <summary>
    /// These complete the per-rate fields started above: each FixerMonat matches a rate block by
    /// name, from Rate1 through RateX.
    /// </summary>
    public int Rate1FixerMonat { get; set; }

    public int Rate2FixerMonat { get; set; }

    public int Rate3FixerMonat { get; set; }

    public int Rate4FixerMonat { get; set; }

    public int Rate5FixerMonat { get; set; }

    public int Rate6FixerMonat { get; set; }

    public int RateXFixerMonat { get; set; }

    public bool AutoZahlungInFakt { get; set; }

    public string ZahlungKontoID { get; set; }

    public string ModalitaPagamentoErsteRate { get; set; }

    public string ModalitaPagamento { get; set; }

    public int VKDokTyp { get; set; }

    public string ZahlMandKode { get; set; }

    public bool InSalesAppAnzeigen { get; set; }

    public string TipoPagamento { get; set; }

    public string TipoPagamentoErsteRate { get; set; }

    public string ZahlMandKodeXML { get; set; }
    public string XRecType { get; set; }
    public string BnkKtoID { get; set; }
    public int ReceiptPaymentType { get; set; }

    #region EF-Core Navigationsproperties
    /// <summary>
    /// This is a reference to another ZahlungsartenDb. Nothing in this class stops a chain of such
    /// references from leading back to its start, for example A to B to A, so code that follows it
    /// repeatedly needs its own stop.
    /// </summary>
    public virtual ZahlungsartenDb Zahlungsarten_ZArtAlternativZArtID { get; set; } 
    #endregion

    #region Radix Navigationsproperties
    /// <summary>
    /// This reference is virtual like the one above, so EF Core lazy-loading proxies can override
    /// it when enabled; otherwise it is null until loaded or assigned.
    /// </summary>
    public virtual KontenDb Konten_ZahlungKontoID { get; set; }
    #endregion
}
