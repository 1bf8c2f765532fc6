/*
 * Each row links one TicketsDb to one KlassifizierungenDb through TckID and KlaID, each with its
 * navigation property, plus audit fields. Nothing in the class prevents the same pair from being
 * stored twice.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class TicketsKlassifizierungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string TckID { get; set; }

    public string KlaID { get; set; }

    public DateTime? CreateDate { get; set; }

    public string FirmaID { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public virtual TicketsDb Tickets { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen { get; set; }

    public TicketsKlassifizierungenDb ( )
    {
    }
}
