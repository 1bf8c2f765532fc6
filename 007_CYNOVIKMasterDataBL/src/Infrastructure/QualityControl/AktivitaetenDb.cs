/*
 * Holds one activity row as plain auto-properties: scalar columns, the audit fields CreateDate,
 * UpdateDate, ModifyDate, CreateUser, UpdateUser and UpdateCnt, and five navigations to related
 * entities, one of them to its own type. It has no behaviour of its own. Values are whatever was
 * last assigned, and the string IDs are never synchronised with the navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

/// <summary>
/// The four interfaces come from the shared core library, and the class meets them only through the
/// auto-properties below.
/// </summary>
public class AktivitaetenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string AktRegID { get; set; }
    public string KJahr { get; set; }
    public long Nummer { get; set; }
    public string NummerZusatz { get; set; }
    public string MitArbID { get; set; }
    public string TckID { get; set; }
    public string AktVaterAktID { get; set; }
    /// <summary>
    /// Datum and the other DateTime? fields are nullable, so an unset date is null rather than
    /// DateTime.MinValue.
    /// </summary>
    public DateTime? Datum { get; set; }
    public string TechnischenText { get; set; }
    public string KundenText { get; set; }
    public bool KundenTextFakturierung { get; set; }
    public string SMZustandID { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public int AktuelleEbene { get; set; }
    /// <summary>
    /// The VaterAktID slots are five separate properties rather than a collection, so at most five
    /// such IDs can be held, and nothing here keeps AktuelleEbene in step with how many of them are
    /// filled.
    /// </summary>
    public string VaterAktID1 { get; set; }
    public string VaterAktID2 { get; set; }
    public string VaterAktID3 { get; set; }
    public string VaterAktID4 { get; set; }
    public string VaterAktID5 { get; set; }
    public string AktArtID { get; set; }
    public string SMFakArtID { get; set; }
    public string AufBewID { get; set; }
    public string AufStuID { get; set; }
    public string VKRecID { get; set; }
    public string VKRecBewID { get; set; }
    public string OutlookTerminText { get; set; }
    public bool UnitUp { get; set; }
    public bool AufstStdPaketGesendet { get; set; }
    public string BarcodeArchivierung { get; set; }
    public string TokenArchivierung { get; set; }
    public DateTime? ExportiertDatumZeit { get; set; }
    public DateTime? ArchiviertDatumZeit { get; set; }
    public bool ManuelleArchivierung { get; set; }
    public int GeplanteDauer { get; set; }
    public string GrafikID { get; set; }
    public int RestDauer { get; set; }
    public int Nachbesuch { get; set; }
    public string NameBezugsperson { get; set; }
    public string PlanTermin { get; set; }
    public DateTime? PlanBeginn { get; set; }
    public DateTime? PlanEnde { get; set; }
    public string SMZESchabID { get; set; }
    public bool Gedruckt { get; set; }
    public DateTime? DatumUhrzeitUnitUp { get; set; }
    public string OutlookTerminBeschreibung { get; set; }
    public string KlaidWartungstyp { get; set; }
    public string PSPDetID { get; set; }
    public bool Template { get; set; }
    public string StplID { get; set; }

    /// <summary>
    /// The navigations are virtual so that an EF Core lazy-loading proxy can override them when
    /// proxies are enabled; otherwise they are filled only by Include, explicit loading or fix-up
    /// from already tracked entities.
    /// </summary>
    public virtual RegisterDb Register_AktRegID { get; set; }
    public virtual TicketsDb Tickets { get; set; }
    /// <summary>
    /// This navigation is self-referencing, so the activity it loads has its own such navigation
    /// and can lead on to a further activity.
    /// </summary>
    public virtual AktivitaetenDb Aktivitaeten_AktVaterAktID { get; set; }
    public virtual SMZustaendeDb SMZustaende { get; set; }
    public virtual KlassifizierungenDb Klassifizierungen_KlaidWartungstyp { get; set; }
}
