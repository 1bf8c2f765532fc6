/*
 * Entity class for a header row keyed by a string ID and FirmaID. It holds a long Nummer with a
 * string NummerZusatz, dates, account and booking keys, decimal totals and rates, long kilometre
 * and kWh totals, archive document fields, and one virtual MitarbeiterDb reference.
 * MitarbSpesenBewegungenDb points here through its MitarbSpesen property, but this class keeps no
 * collection of those rows.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee;

public class MitarbSpesenDb : 
    IEntityWithCreateUpdateModify,
    IEntityWithFirmaID,
    IEntityWithID,
    IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string RegID { get; set; }

    public string BJahr { get; set; }

    public long Nummer { get; set; }

    public string NummerZusatz { get; set; }

    public string MitArbID { get; set; }

    /// <summary>
    /// Datum is nullable, unlike DokDatum on the detail rows, so a header can exist without a date.
    /// </summary>
    public DateTime? Datum { get; set; }

    public string Text { get; set; }

    public string KontoID { get; set; }

    public string BuchSchabID { get; set; }

    public string BuchungID { get; set; }

    public string HauptWaehrID { get; set; }

    /// <summary>
    /// The totals are stored values: nothing here sums them from related rows, so they change only
    /// when assigned.
    /// </summary>
    public decimal GesamtBetragHW { get; set; }

    public decimal RueckverguetungHW { get; set; }

    public string Bemerkung { get; set; }

    public string UpdateUser { get; set; }

    public string CreateUser { get; set; }

    public long? UpdateCnt { get; set; }

    public DateTime? ModifyDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? CreateDate { get; set; }

    public decimal KmSatzHW { get; set; }

    /// <summary>
    /// GesamtAnzahlKm and GesamtAnzahlKWh are long, wider than the int counts on
    /// MitarbSpesenBewegungenDb, so a sum of many such counts can be stored without truncation.
    /// </summary>
    public long GesamtAnzahlKm { get; set; }

    public string CIG { get; set; }

    public decimal KWhSatzHW { get; set; }

    public long GesamtAnzahlKWh { get; set; }

    public string LegDocIDDoc { get; set; }

    public string LegDocBenID { get; set; }

    public DateTime? LegDocArchDatum { get; set; }

    public virtual MitarbeiterDb Mitarbeiter { get; set; }
}
