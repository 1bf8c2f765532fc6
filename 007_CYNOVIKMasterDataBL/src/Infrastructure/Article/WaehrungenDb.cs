/*
 * Entity for a Waehrungen row with Kode, Kennung, Symbol, three Bezeichnung strings, two rate
 * doubles, decimal-place settings, Basis and Haupt flags, lock and inactive state, and an
 * ExternKey. It holds values only and has no navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

#nullable disable
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

public class WaehrungenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    public string Kennung { get; set; }

    public string Symbol { get; set; }

    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    /// <summary>
    /// Nothing here stops several rows from having BasisWaehrung or HauptWaehrung set at the same
    /// time.
    /// </summary>
    public bool BasisWaehrung { get; set; }

    public bool HauptWaehrung { get; set; }

    public int Typ { get; set; }

    /// <summary>
    /// Kurs and BuchKurs are doubles, not decimal, so conversions through them carry binary
    /// rounding; 1.1 is held as 1.100000000000000088….
    /// </summary>
    public double Kurs { get; set; }

    public double BuchKurs { get; set; }

    public int Dezimalstellen { get; set; }

    public int DezimalEinzelEK { get; set; }

    public int DezimalEinzelVK { get; set; }

    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public DateTime? CreateDate { get; set; }

    public string ExternKey { get; set; }
}
