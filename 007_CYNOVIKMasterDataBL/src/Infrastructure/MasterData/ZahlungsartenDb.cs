/*
 * Holds one ZahlungsartenDb record of a company, laid out as repeated column groups instead of
 * arrays. Each instalment slot, 1 to 6 plus X, has its own timing ints. Each of seven cost groups
 * (Waren, MwSt, Stempel, Bank, Verpack, Transport, WSpesen) has a Teil int, a Rate int and one
 * double per slot. It also carries alternative terms, a virtual self-reference to another
 * ZahlungsartenDb row, a virtual KontenDb reference, and two [NotMapped] collections that Entity
 * Framework Core leaves out of the model.
 */
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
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
        /// AnzahlRaten is a plain int with no bound, so nothing in this class ties it to the seven
        /// slots (1 to 6 and X) that follow; code that reads slots by count must do its own range
        /// check.
        /// </summary>
        public int AnzahlRaten { get; set; }
        /// <summary>
        /// Slot 1 timing is Monat, Tage, Ziel and FixerTag. Slots 2 to 6 and X repeat the same four
        /// names, and each slot's FixerMonat sits further down after AlternativZArtLimitHW. Reading
        /// slot n means picking matching property names by hand. For example, slot 3 is Rate3Monat,
        /// Rate3Tage, Rate3Ziel, Rate3FixerTag and Rate3FixerMonat.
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
        /// X is its own slot beside 1 to 6, with the same four timing ints, and it is not derived
        /// from them.
        /// </summary>
        public int RateXMonat { get; set; }
        public int RateXTage { get; set; }
        public int RateXZiel { get; set; }
        public int RateXFixerTag { get; set; }
        /// <summary>
        /// Kunde and Lieferant are independent bools, so a record can have both, either or neither
        /// set.
        /// </summary>
        public bool Kunde { get; set; }
        public bool Lieferant { get; set; }
        public bool Stempelsteuer { get; set; }
        public double Rabatt { get; set; }
        public int UnsichereTage { get; set; }
        public int UnsicherAb { get; set; }
        /// <summary>
        /// The Waren group is WarenTeil and WarenRate as ints, then WarenRate1 to WarenRate6 and
        /// WarenRateX as doubles, one per slot. MwSt, Stempel, Bank, Verpack, Transport and WSpesen
        /// follow in the same nine-field shape. A change to one group's layout therefore has to be
        /// repeated in the other six, and any per-slot loop has to touch all seven groups.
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
        /// Inaktiv is an int here, while VertreterDb, WaehrungenDb and VKRechnungsGruppenDb use
        /// bool. This class also does not list IEntityWithRadixInaktivGesperrt, so code that
        /// handles Inaktiv and Gesperrt through that interface does not reach this type.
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
        /// Key string of another ZahlungsartenDb row; the Zahlungsarten_ZArtAlternativZArtID
        /// navigation repeats this name and links to a row of the same type.
        /// </summary>
        public string ZArtAlternativZArtID { get; set; }
        /// <summary>
        /// This is a decimal, unlike the double rate and discount fields, so the limit keeps exact
        /// decimal digits.
        /// </summary>
        public decimal AlternativZArtLimitHW { get; set; }
        /// <summary>
        /// FixerMonat for slots 1 to 6 and X; each completes the timing group of the matching slot
        /// declared near the top.
        /// </summary>
        public int Rate1FixerMonat { get; set; }
        public int Rate2FixerMonat { get; set; }
        public int Rate3FixerMonat { get; set; }
        public int Rate4FixerMonat { get; set; }
        public int Rate5FixerMonat { get; set; }
        public int Rate6FixerMonat { get; set; }
        public int RateXFixerMonat { get; set; }
        public bool AutoZahlungInFakt { get; set; }
        /// <summary>
        /// ZahlungKontoID has a matching Konten_ZahlungKontoID navigation; BnkKtoID further down
        /// has none in this class and stays a bare string.
        /// </summary>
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

        /// <summary>
        /// Both navigations are virtual, so Entity Framework Core proxies can override them when
        /// lazy loading is enabled; their suffixes repeat the key property names above.
        /// </summary>
        public virtual ZahlungsartenDb Zahlungsarten_ZArtAlternativZArtID { get; set; }
        public virtual KontenDb Konten_ZahlungKontoID { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
        [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
    }
}
