/*
 * Link record joining one team to one employee through the string keys TeamID and MitArbID, with a
 * FixMitglied flag and the shared bookkeeping columns. The two virtual navigations expose the
 * joined TeamsDb and MitarbeiterDb.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class TeamsMitarbeiterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string TeamID { get; set; }

    public string MitArbID { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public bool FixMitglied { get; set; }

    public virtual TeamsDb Teams { get; set; }

    public virtual MitarbeiterDb Mitarbeiter { get; set; }
}
