/*
 * Records one counter reading as auto-properties: a Datum, an int Typ and a double ZaehlerStand,
 * tied by SNZaehlID to a SeriennummernZaehlerDb. It also carries VK document, ticket and activity
 * ID strings, with navigations for the counter, ticket and activity.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class SeriennummernZaehlerBewDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    public string SNZaehlID { get; set; } = null!;
    public DateTime Datum { get; set; }
    /// <summary>
    /// Typ is a bare int; the class defines no named values for it.
    /// </summary>
    public int Typ { get; set; }
    public double ZaehlerStand { get; set; }
    public string VKLfsID { get; set; } = null!;
    public string VKLfsBewID { get; set; } = null!;
    public string VKRecID { get; set; } = null!;
    public string VKRecBewID { get; set; } = null!;
    public string TckID { get; set; } = null!;
    /// <summary>
    /// UnGueltig, Fakturiert and Fehlerhaft are independent bools that default to false, and
    /// nothing here stops more than one being true at once.
    /// </summary>
    public bool UnGueltig { get; set; }
    public string Bemerkung { get; set; } = null!;
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; } = null!;
    public string UpdateUser { get; set; } = null!;
    public string AktID { get; set; } = null!;
    public bool Fakturiert { get; set; }
    public double Deckung { get; set; }
    public bool Fehlerhaft { get; set; }
    public double ProzentInklMenge { get; set; }
    // Navigation properties
    public virtual SeriennummernZaehlerDb SeriennummernZaehler { get; set; } = null!;
    public virtual TicketsDb Tickets { get; set; } = null!;
    public virtual AktivitaetenDb Aktivitaeten { get; set; } = null!;
}
