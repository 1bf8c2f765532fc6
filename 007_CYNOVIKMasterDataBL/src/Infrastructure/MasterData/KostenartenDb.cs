/*
 * Holds one cost type: FirmaID, a Kode, an int Typ, three names, an int BewegungsArt, a remark,
 * and the lock, inactive and audit columns. It has no navigations and no logic.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KostenartenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    /// <summary>
    /// Ausgaben, Einnahmen, servicekosten
    /// </summary>
    public int Typ { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    /// <summary>
    /// BewegungsArt is a bare int that is 0 on a new instance. The class does not limit it to any
    /// set of values.
    /// </summary>
    public int BewegungsArt { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date rather than a bool, and it is null when unset. Inaktiv is the
    /// separate on/off flag.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
}
