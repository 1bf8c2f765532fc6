/*
 * Calculation line of a ticket, linked by TckID and ordered by Position, recording an article, a
 * unit, a quantity, sale and purchase amounts, discounts, price origin, and order and purchase
 * references. It is a data holder only and computes no amount. Six virtual navigations expose the
 * ticket, the article, the unit, the contract, a second article and a parent serial number.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class TicketsKalkulationenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string TckID { get; set; }

    public int Position { get; set; }

    public string ArtID { get; set; }

    public string MassID { get; set; }

    /// <summary>
    /// Menge is a double while the Betrag amounts are decimal, so quantities can carry binary
    /// rounding that the amounts do not.
    /// </summary>
    public double Menge { get; set; }

    /// <summary>
    /// Amounts come in OW/HW pairs for single and Gesamt values, on both the VK and EK side.
    /// Nothing here keeps a pair in step, or keeps Gesamt matching Menge times the single value, so
    /// code that changes one must set the others itself.
    /// </summary>
    public decimal BetragVKOW { get; set; }

    public decimal BetragVKHW { get; set; }

    public decimal GesamtBetragVKOW { get; set; }

    public decimal GesamtBetragVKHW { get; set; }

    public decimal BetragEKOW { get; set; }

    public decimal BetragEKHW { get; set; }

    public decimal GesamtBetragEKOW { get; set; }

    public decimal GesamtBetragEKHW { get; set; }

    public string Bemerkung { get; set; }

    public decimal StatistikFaktor { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int Art { get; set; }

    public string ZeilenText { get; set; }

    public string ZeilenTextNoHtml { get; set; }

    public bool Fakturieren { get; set; }

    public int PreisEinheitVK { get; set; }

    public int PreisEinheitEK { get; set; }

    /// <summary>
    /// The five relative discounts VKRabatt1 to VKRabatt5 are doubles, next to an absolute discount
    /// held as decimal in HW and OW; this class neither applies nor combines them.
    /// </summary>
    public double VKRabatt1 { get; set; }

    public double VKRabatt2 { get; set; }

    public double VKRabatt3 { get; set; }

    public double VKRabatt4 { get; set; }

    public double VKRabatt5 { get; set; }

    public decimal VKRabattAbsHW { get; set; }

    public decimal VKRabattAbsOW { get; set; }

    public int VKWarenRabatt { get; set; }

    public string SMVertrID { get; set; }

    public bool AufstStdPaketGesendet { get; set; }

    public string VerrechnungsArtID { get; set; }

    public string MwStID { get; set; }

    public string VaterSnID { get; set; }

    public decimal FaktGesamtBetragVKOW { get; set; }

    public decimal FaktGesamtBetragVKHW { get; set; }

    public string AufID { get; set; }

    public string AufBewID { get; set; }

    public string AufStuID { get; set; }

    public bool Option1 { get; set; }

    public bool Option2 { get; set; }

    public bool Option3 { get; set; }

    public bool Option4 { get; set; }

    public bool Option5 { get; set; }

    public string Aktersatzid { get; set; }

    public string ServkatVorlID { get; set; }

    public bool InBestellungUebernehmen { get; set; }

    public string LiefID { get; set; }

    public string BestID { get; set; }

    public string BestBewID { get; set; }

    /// <summary>
    /// The EKPreis settings mix int selectors (EKPreisSuche, EKPreisProzTyp, EKPreisAnwendung) with
    /// a double percent and a decimal absolute value; this class does not define what the int codes
    /// mean.
    /// </summary>
    public int EKPreisSuche { get; set; }

    public int EKPreisProzTyp { get; set; }

    public double EKPreisProzent { get; set; }

    public decimal EKPreisAbsAufOW { get; set; }

    public int EKPreisAnwendung { get; set; }

    public string EKPreisBemerkung { get; set; }

    public string HerkunftPreisID { get; set; }

    public string HerkunftRabattID { get; set; }

    public int HerkunftPreis { get; set; }

    public int HerkunftRabatt { get; set; }

    public virtual TicketsDb Tickets { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }

    public virtual SMVertraegeDb SMVertraege { get; set; }

    /// <summary>
    /// Second ArtikelDb navigation beside Artikel; its suffix matches VerrechnungsArtID, and with
    /// two navigations to one type, convention alone cannot pair each one with its key.
    /// </summary>
    public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }

    public virtual SeriennummernDb Seriennummern_VaterSnID { get; set; }
}
