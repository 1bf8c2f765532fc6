/*
 * Holds one record per serial-number entry as a plain mutable object with many optional string
 * keys and their StuID partners. It also carries quantity, depot and storage-place fields, amounts
 * and audit data. Its navigations lead to the serial number, the LagerBewegungenDb and
 * LagerSchablonenDb rows, an order row and depots and storage places. No member computes or
 * validates anything.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class SeriennummernBewegungenDb : IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Snid { get; set; }
    public DateTime? Datum { get; set; }
    public string LagerBewID { get; set; }
    public string VKLfsBewID { get; set; }
    public string VKRecBewID { get; set; }
    public string EKLfsBewID { get; set; }
    public string EKRecBewID { get; set; }
    public string MassID { get; set; }
    public double Menge { get; set; }
    public string LagerSchabID { get; set; }
    public int Buchung { get; set; }
    public int Richtung { get; set; }
    public int Vorzeichen { get; set; }
    public string DepotID { get; set; }
    public string Stellplatz { get; set; }
    public string GegenDepotID { get; set; }
    public string GegenStellplatz { get; set; }
    public string Bemerkung { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public string VKLfsStuID { get; set; }
    public string VKRecStuID { get; set; }
    public string EKLfsStuID { get; set; }
    public string EKRecStuID { get; set; }
    public int ProdAktuell { get; set; }
    public bool FremdeWare { get; set; }
    public string SNAufID { get; set; }
    public string KassBewID { get; set; }
    public string KassStuID { get; set; }
    public string StplID { get; set; }
    public string GegenStplID { get; set; }
    public string ProdID { get; set; }
    public string ProdStuID { get; set; }
    /// <summary>
    /// PackStNrNummerVon and PackStNrNummerBis are independent longs, both defaulting to 0; nothing
    /// here ensures Von is not greater than Bis.
    /// </summary>
    public long PackStNrNummerVon { get; set; }
    public long PackStNrNummerBis { get; set; }
    public string SNBewVaterSNID { get; set; }
    public int ArtikelTyp { get; set; }
    public decimal GesamtBetragVKHW { get; set; }
    public decimal GesamtBetragEKHW { get; set; }
    public string SNBewReservSNID { get; set; }
    public DateTime? DokDatum { get; set; }
    public bool TonerEingebaut { get; set; }
    public string VaterSNIDMehrfach { get; set; }
    /// <summary>
    /// History, GegenBuchung and NichtZuFakturieren are nullable bools with three states. A test
    /// like History == true treats null as false, while History.Value throws
    /// InvalidOperationException when it is null.
    /// </summary>
    public bool? History { get; set; }
    public bool? GegenBuchung { get; set; }
    public bool? NichtZuFakturieren { get; set; }
    public string SNBestID { get; set; }
    public string SMVertrIDSNStatistik { get; set; }

    /// <summary>
    /// Three navigations share the type SeriennummernDb, and pairs share DepotsDb and
    /// StellplaetzeDb. All are virtual and stay null unless they are loaded or proxied.
    /// </summary>
    public virtual SeriennummernDb Seriennummern { get; set; }
    public virtual LagerBewegungenDb LagerBewegungen { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen { get; set; }
    public virtual DepotsDb Depots { get; set; }
    public virtual DepotsDb Depots_GegenDepotID { get; set; }
    public virtual SeriennummernAuftraegeDb SeriennummernAuftraege { get; set; }
    public virtual StellplaetzeDb Stellplaetze { get; set; }
    public virtual StellplaetzeDb Stellplaetze_GegenStplID { get; set; }
    public virtual SeriennummernDb Seriennummern_SNBewVaterSNID { get; set; }
    public virtual SeriennummernDb Seriennummern_SNBewReservSNID { get; set; }
}
