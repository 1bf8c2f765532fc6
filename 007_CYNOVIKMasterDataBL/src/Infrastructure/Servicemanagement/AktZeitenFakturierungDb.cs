/*
 * Holds one billing line for a time entry, referring both to the entry (AktZeitenDb) and to its
 * activity. The line stores a Dauer and a separate DauerEffektiv, unit amounts, discounts, totals
 * and EK prices, and none of these is computed or cross-checked in the class.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class AktZeitenFakturierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string AktID { get; set; }

    /// <summary>
    /// AktID and AktZeitID are stored independently, so nothing here ensures that the referenced
    /// time entry belongs to the same activity.
    /// </summary>
    public string AktZeitID { get; set; }

    public string SMFakArtID { get; set; }

    public double Dauer { get; set; }

    public string ArtID { get; set; }

    public decimal BetragOW { get; set; }

    public decimal BetragHW { get; set; }

    public double Rabatt1 { get; set; }

    public double Rabatt2 { get; set; }

    public int Warenrabatt { get; set; }

    public decimal StatistikFaktor { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// DauerEffektiv is its own column and is not derived from Dauer in this class.
    /// </summary>
    public double DauerEffektiv { get; set; }

    public string SMVertrID { get; set; }

    public bool Fakturieren { get; set; }

    /// <summary>
    /// GesamtOW and GesamtHW are stored totals, not calculated from Dauer, the amounts or the
    /// discounts here.
    /// </summary>
    public decimal GesamtOW { get; set; }

    public decimal GesamtHW { get; set; }

    public string MwStID { get; set; }

    /// <summary>
    /// SmStID and MwStID have no navigation in this class, so they are bare string keys.
    /// </summary>
    public string SmStID { get; set; }

    public int Position { get; set; }

    public int PreisEinheit { get; set; }

    public decimal EKPreisOW { get; set; }

    public decimal EKPreisHW { get; set; }

    public bool TckZeitenFakturieren { get; set; }

    public virtual AktivitaetenDb Aktivitaeten { get; set; }

    public virtual AktZeitenDb AktZeiten { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual SMVertraegeDb SMVertraege { get; set; }
}
