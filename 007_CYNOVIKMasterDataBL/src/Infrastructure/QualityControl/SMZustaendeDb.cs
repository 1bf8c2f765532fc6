/*
 * Holds one entry of a state table, with no behavior of its own. It keeps three name texts, int
 * Status, Folge and Farbe values, switches, Outlook category data and audit fields. TicketsDb
 * points at it through SMZustandID and its SMZustaende navigation property.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

public class SMZustaendeDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    public int Status { get; set; }

    public int Folge { get; set; }

    public int Farbe { get; set; }

    public bool Ticket { get; set; }

    public bool Aktivitaet { get; set; }

    public string Bemerkung { get; set; }

    /// <summary>
    /// Blocking is a nullable date, while Inaktiv is a plain bool, so a new instance starts neither
    /// blocked nor inactive.
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public string OutlookKatTxt { get; set; }

    public int OutlookKatFarbe { get; set; }

    /// <summary>
    /// IgnoreCRT, IgnoreCDT, IgnoreCST and EndeCRT use the same abbreviations as the CRT, CDT and
    /// CST columns on TicketsDb, but nothing in this class connects them.
    /// </summary>
    public bool IgnoreCRT { get; set; }

    public bool IgnoreCDT { get; set; }

    public bool IgnoreCST { get; set; }

    public bool Vertrag { get; set; }

    public bool EndeCRT { get; set; }

    public SMZustaendeDb ( )
    {
    }
}
