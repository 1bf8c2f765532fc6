/*
 * Entity class for a lookup row with Kode, Bezeichnung1 to Bezeichnung3, Bemerkung,
 * Gesperrt/Inaktiv state, an int Typ, a double Einzelbetrag and a KodexLohnbuero, plus audit
 * columns and UpdateCnt. It has no navigation properties of its own. PraesenzZeitenDb and
 * PraesenzZeitenZusatzVerguetDb both reference it.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class PraesenzzeitenZusatzdiensteDb : 
    IEntityWithBezeichnung123,
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt,
    IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// Typ is a bare int with no enum, so this class names none of its values.
    /// </summary>
    public int Typ { get; set; }

    /// <summary>
    /// Einzelbetrag is a double, like Betrag on PraesenzZeitenZusatzVerguetDb, not a decimal.
    /// </summary>
    public double Einzelbetrag { get; set; }

    public string KodexLohnbuero { get; set; }
}
