/*
 * Team record holding keys, a code, three descriptions, display colour and order, leader and
 * deputy employee keys, usage flags, lock and inactive state, and the bookkeeping columns shared
 * by the entities here. It has no logic; values pass through auto-properties, and the three
 * navigations are virtual, so Entity Framework Core proxies can override them to load the related
 * employee and register entities.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class TeamsDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    public int Farbe { get; set; }

    public int Folge { get; set; }

    public string TeamLeiterMitArbID { get; set; }

    public string TeamLeiterStvMitArbID { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string TckRegID { get; set; }

    /// <summary>
    /// The auto-property stores the array by reference, so changing the array's contents after
    /// assignment also changes what this entity holds.
    /// </summary>
    public byte[] Icon { get; set; }

    public bool ImCallWaehlbar { get; set; }

    public bool FuerKunBetreuung { get; set; }

    public bool FuerTicket { get; set; }

    public bool FuerFakturierung { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_TeamLeiterMitArbID { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_TeamLeiterStvMitArbID { get; set; }

    public virtual RegisterDb Register_TckRegID { get; set; }
}
