/*
 * Line attached to a ticket through TckID and ordered by the int Position, naming an article, a
 * state key and up to two serial-number records. It holds data only; virtual navigations expose
 * the ticket, the article and both serial-number entities.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class TicketsArtikelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string TckID { get; set; }

    public int Position { get; set; }

    public string Snid { get; set; }

    public string ArtID { get; set; }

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

    public double MCBC { get; set; }

    public double MDBC { get; set; }

    public virtual TicketsDb Tickets { get; set; }

    public virtual SeriennummernDb Seriennummern { get; set; }

    public virtual ArtikelDb Artikel { get; set; }

    /// <summary>
    /// Second SeriennummernDb navigation beside Seriennummern; its suffix matches SNIDNeu, and with
    /// two navigations to one type, convention alone cannot tell which key each one uses.
    /// </summary>
    public virtual SeriennummernDb Seriennummern_SNIDNeu { get; set; }
}
