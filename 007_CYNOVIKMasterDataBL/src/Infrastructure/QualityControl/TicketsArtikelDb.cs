/*
 * Stores positioned lines that attach articles and serial numbers to a ticket. TckID pairs with
 * Tickets, Snid with Seriennummern, ArtID with Artikel, and SNIDNeu with a second SeriennummernDb
 * navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class TicketsArtikelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string TckID { get; set; }

    public int Position { get; set; }

    public string Snid { get; set; }

    public string ArtID { get; set; }

    /// <summary>
    /// Unlike the other IDs here, it has no navigation property.
    /// </summary>
    public string SMArtZustandID { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string SNIDNeu { get; set; }

    public string Bemerkung2 { get; set; }

    /// <summary>
    /// Share names with the FlagMCBC and FlagMDBC switches on TicketsDb; here they are doubles, and
    /// no relation between them is enforced.
    /// </summary>
    public double MCBC { get; set; }

    public double MDBC { get; set; }

    public virtual TicketsDb Tickets { get; set; }

    public virtual SeriennummernDb Seriennummern { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    public virtual SeriennummernDb Seriennummern_SNIDNeu { get; set; }

    public TicketsArtikelDb ( )
    {
    }
}
