/*
 * Plain EF Core entity for one serial-number movement row, with no logic. It refers to other rows
 * through many string IDs and carries a quantity, direction and sign values, amounts and audit
 * fields. Seven virtual navigations reach the related LagerBewegungenDb, MasseinheitenDb,
 * SeriennummernAuftraegeDb, two StellplaetzeDb rows, ProduktionenDb and
 * ProduktionenStuecklistenDb.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production;

public class SeriennummernBewegungenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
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

    /// <summary>
    /// Menge is a double, while GesamtBetragVKHW and GesamtBetragEKHW are decimal. Arithmetic that
    /// mixes them needs an explicit cast, and the decimal amounts keep exact decimal digits that
    /// the double quantity does not.
    /// </summary>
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
    /// PackStNrNummerVon and PackStNrNummerBis are a pair of longs; nothing in this class checks
    /// that Von is not greater than Bis.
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
    /// History, GegenBuchung and NichtZuFakturieren are bool?, so null is a third state apart from
    /// false.
    /// </summary>
    public bool? History { get; set; }

    public bool? GegenBuchung { get; set; }

    public bool? NichtZuFakturieren { get; set; }

    public string SNBestID { get; set; }

    public string SMVertrIDSNStatistik { get; set; }

    public virtual LagerBewegungenDb LagerBewegungen { get; set; }

    public virtual MasseinheitenDb Masseinheiten { get; set; }

    public virtual SeriennummernAuftraegeDb SeriennummernAuftraege { get; set; }

    /// <summary>
    /// Two navigations target StellplaetzeDb, so EF cannot pair them with StplID and GegenStplID by
    /// convention. Their foreign keys must be named in the model configuration.
    /// </summary>
    public virtual StellplaetzeDb Stellplaetze { get; set; }

    public virtual StellplaetzeDb Stellplaetze_GegenStplID { get; set; }

    public virtual ProduktionenDb Produktionen { get; set; }

    public virtual ProduktionenStuecklistenDb ProduktionenStuecklisten { get; set; }
}
