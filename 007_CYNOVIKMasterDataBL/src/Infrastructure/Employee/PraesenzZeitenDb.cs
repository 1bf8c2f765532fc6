/*
 * Entity class for a row keyed by a string ID and FirmaID, with a MitarbID and a non-nullable
 * Datum. It stores several double amounts from Arbeitszeit to Weiterbildung, two bool flags and an
 * int Zusatzdienste. It also has four string keys from PzZusDiensteID to PzZusDiensteID4, and
 * virtual references to one MitarbeiterDb and four PraesenzzeitenZusatzdiensteDb rows.
 * PraesenzZeitenBuchSchlZeitenDb and PraesenzZeitenZusatzVerguetDb reference this type, but it
 * keeps no collections of them.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class PraesenzZeitenDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string MitarbID { get; set; }

    public DateTime Datum { get; set; }

    /// <summary>
    /// None of these double amounts is derived from another, and no total is stored, so changing
    /// Urlaub leaves Arbeitszeit unchanged.
    /// </summary>
    public double Arbeitszeit { get; set; }

    public double Urlaub { get; set; }

    public double Zeitausgleich { get; set; }

    public double Krankheit { get; set; }

    public double Blutspende { get; set; }

    public string Bemerkung { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public bool AussendienstInland { get; set; }

    public bool AussendienstAusland { get; set; }

    public double Sonstiges { get; set; }

    public double Weiterbildung { get; set; }

    /// <summary>
    /// Zusatzdienste is an int stored apart from the four PzZusDiensteID keys. The class does not
    /// tie its value to how many of those keys are set.
    /// </summary>
    public int Zusatzdienste { get; set; }

    public string PzZusDiensteID { get; set; }

    public string PzZusDiensteID2 { get; set; }

    public string PzZusDiensteID3 { get; set; }

    public string PzZusDiensteID4 { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_MitarbID { get; set; }

    /// <summary>
    /// All four references share the type PraesenzzeitenZusatzdiensteDb, so a row can point at up
    /// to four different entities of that type, or at the same one more than once.
    /// </summary>
    public virtual PraesenzzeitenZusatzdiensteDb PraesenzzeitenZusatzdienste { get; set; }

    public virtual PraesenzzeitenZusatzdiensteDb PraesenzzeitenZusatzdienste_PzZusDiensteID2 { get; set; }

    public virtual PraesenzzeitenZusatzdiensteDb PraesenzzeitenZusatzdienste_PzZusDiensteID3 { get; set; }

    public virtual PraesenzzeitenZusatzdiensteDb PraesenzzeitenZusatzdienste_PzZusDiensteID4 { get; set; }
}
