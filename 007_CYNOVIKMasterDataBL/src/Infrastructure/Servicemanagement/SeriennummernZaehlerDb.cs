/*
 * Describes one counter attached by Snid to a SeriennummernDb row, with a ZaehlTypID, an article
 * ID and an int Position. It holds ACV values and a formula string as plain data; nothing in the
 * class evaluates BerechnungFormel.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class SeriennummernZaehlerDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    public string Snid { get; set; } = null!;
    public string ZaehlTypID { get; set; } = null!;
    public string SNZaehlArtID { get; set; } = null!;
    public int Position { get; set; }
    public string Bemerkung { get; set; } = null!;
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; } = null!;
    public string UpdateUser { get; set; } = null!;
    public double ACV { get; set; }
    /// <summary>
    /// ACVMin and ACVMax are doubles with no check that ACVMin &lt;= ACVMax or that ACV lies
    /// between them.
    /// </summary>
    public double ACVMin { get; set; }
    public double ACVMax { get; set; }
    public double ACV2 { get; set; }
    public string BerechnungFormel { get; set; } = null!;
    public string BeschrACVBerechnung { get; set; } = null!;
    public string BeschrACV2Berechnung { get; set; } = null!;
    /// <summary>
    /// TypFarbe is an int code with no named values in this class.
    /// </summary>
    public int TypFarbe { get; set; }
    // Navigation properties
    public virtual SeriennummernDb Seriennummern { get; set; } = null!;
    public virtual ZaehlerTypenDb ZaehlerTypen { get; set; } = null!;
    public virtual ArtikelDb Artikel_SNZaehlArtID { get; set; } = null!;
}
