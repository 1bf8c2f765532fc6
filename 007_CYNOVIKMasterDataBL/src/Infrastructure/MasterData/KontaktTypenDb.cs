/*
 * Holds one contact-type row: FirmaID, a Kode with three names, a Folge sort value, a colour
 * value, an icon, a remark, and the lock, inactive and audit columns. It is a plain data holder
 * with no logic and no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

#nullable disable
public class KontaktTypenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    /// <summary>
    /// Firma, in der der Stammdatensatz
    ///               erfasst wurde.
    ///               
    /// </summary>
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public int Folge { get; set; }
    /// <summary>
    /// Farbe is an int here, unlike the bool Farbe flag on KlassifizierungsDefDb.
    /// </summary>
    public int Farbe { get; set; }
    /// <summary>
    /// Icon is a raw byte array, and it is null until set. The class does not check its format or
    /// size.
    /// </summary>
    public byte[] Icon { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public long? UpdateCnt { get; set; }
}
