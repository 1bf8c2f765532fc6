/*
 * Holds one row of data describing a scheme of up to six numbered installments plus an extra X
 * slot. Each slot has Monat, Tage, Ziel, FixerTag and FixerMonat ints, and seven cost kinds each
 * have a Teil int, a Rate int and one double per slot. Unlike the other classes in this document,
 * it does not implement IEntityWithRadixInaktivGesperrt or IEntityWithBezeichnung123; it uses
 * KurzBez1-3 for its texts, and Inaktiv is an int. Its one navigation property points back to the
 * same type through ZArtAlternativZArtID.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class ZahlungsartenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string KurzBez1 { get; set; }
        public string KurzBez2 { get; set; }
        public string KurzBez3 { get; set; }
        public string TxtID { get; set; }
        public string Bemerkung { get; set; }
        public int Dokument { get; set; }
        public int DokumentRate1 { get; set; }
        public int RateAb { get; set; }
        /// <summary>
        /// AnzahlRaten is a plain int, and the class does not tie it to how many of the slot groups
        /// below are filled.
        /// </summary>
        public int AnzahlRaten { get; set; }
        /// <summary>
        /// Each slot keeps four ints here and a fifth, RateNFixerMonat, further down. When adding
        /// or changing a slot, keep all five fields and the matching per-kind doubles in step.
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
        /// The X slot has the same fields as slots 1-6 and is kept separate from them.
        /// </summary>
        public int RateXMonat { get; set; }
        public int RateXTage { get; set; }
        public int RateXZiel { get; set; }
        public int RateXFixerTag { get; set; }
        public bool Kunde { get; set; }
        public bool Lieferant { get; set; }
        public bool Stempelsteuer { get; set; }
        public double Rabatt { get; set; }
        public int UnsichereTage { get; set; }
        public int UnsicherAb { get; set; }
        /// <summary>
        /// The cost-kind block starts here. Waren, MwSt, Stempel, Bank, Verpack, Transport and
        /// WSpesen each have a Teil int, a Rate int and seven doubles for slots 1-6 and X, such as
        /// WarenRate1 through WarenRateX.
        /// </summary>
        public int WarenTeil { get; set; }
        public int WarenRate { get; set; }
        /// <summary>
        /// These shares are doubles, so an even three-way split such as 1/3 each cannot be stored
        /// exactly, and any check that they add up to a total needs a tolerance.
        /// </summary>
        public double WarenRate1 { get; set; }
        public double WarenRate2 { get; set; }
        public double WarenRate3 { get; set; }
        public double WarenRate4 { get; set; }
        public double WarenRate5 { get; set; }
        public double WarenRate6 { get; set; }
        public double WarenRateX { get; set; }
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
        /// <summary>
        /// AlternativeTage, AlternativeRabatt and AlternativeGrundlage form a group used together
        /// with AlternativeDrucken and the ZArtAlternativ fields further down.
        /// </summary>
        public int AlternativeTage { get; set; }
        public double AlternativeRabatt { get; set; }
        public int AlternativeGrundlage { get; set; }
        public DateTime? Gesperrt { get; set; }
        /// <summary>
        /// Inaktiv is an int here, not the bool used by the other classes, so it can store more
        /// than two states, and code shared with them cannot treat it as a bool.
        /// </summary>
        public int Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool AlternativeDrucken { get; set; }
        public string ExternKey { get; set; }
        public int IntraInkasso { get; set; }
        /// <summary>
        /// ZArtAlternativZArtID refers to another ZahlungsartenDb through the navigation property
        /// at the end. The class does not prevent a row from pointing to itself or forming a loop.
        /// </summary>
        public string ZArtAlternativZArtID { get; set; }
        /// <summary>
        /// AlternativZArtLimitHW is the only decimal in the class. It stores base-10 amounts
        /// exactly, unlike the doubles above, so mixing the two in arithmetic needs an explicit
        /// conversion.
        /// </summary>
        public decimal AlternativZArtLimitHW { get; set; }
        public int Rate1FixerMonat { get; set; }
        public int Rate2FixerMonat { get; set; }
        public int Rate3FixerMonat { get; set; }
        public int Rate4FixerMonat { get; set; }
        public int Rate5FixerMonat { get; set; }
        public int Rate6FixerMonat { get; set; }
        public int RateXFixerMonat { get; set; }
        public bool AutoZahlungInFakt { get; set; }
        public string ZahlungKontoID { get; set; }
        /// <summary>
        /// ModalitaPagamento and TipoPagamento each have an ErsteRate twin. All four are free
        /// strings with no length or value rule in this class.
        /// </summary>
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
        /// <summary>
        /// ReceiptPaymentType, VKDokTyp and IntraInkasso are ints, and the class does not constrain
        /// which values they may hold.
        /// </summary>
        public int ReceiptPaymentType { get; set; }
        /// <summary>
        /// This navigation property pairs by name with ZArtAlternativZArtID. It is virtual, so an
        /// EF Core lazy-loading proxy can override it when that feature is on.
        /// </summary>
        public virtual ZahlungsartenDb Zahlungsarten_ZArtAlternativZArtID { get; set; }
    }
}
