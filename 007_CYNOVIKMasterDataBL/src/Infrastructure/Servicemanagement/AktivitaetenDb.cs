/*
 * Represents one activity, linked to a register entry, an employee, a ticket, a parent activity, a
 * state, an activity type, a billing type and a maintenance classification. Besides these links,
 * it keeps its numbering, texts, planning times, archiving and export markers, and Outlook
 * appointment texts. A parent can be referenced both through AktVaterAktID with a self-navigation
 * and through the five VaterAktID slots with AktuelleEbene, and nothing in the class keeps these
 * consistent. Other entities such as AktZeitenDb and AktErsatzteileDb point back to this type
 * through their AktID.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class AktivitaetenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string AktRegID { get; set; }

    /// <summary>
    /// KJahr, Nummer and NummerZusatz are stored apart, and no combined number is built in this
    /// class.
    /// </summary>
    public string KJahr { get; set; }

    public long Nummer { get; set; }

    public string NummerZusatz { get; set; }

    public string MitArbID { get; set; }

    public string TckID { get; set; }

    /// <summary>
    /// AktVaterAktID pairs with the navigation Aktivitaeten_AktVaterAktID, which targets this same
    /// type, so activities can form parent chains.
    /// </summary>
    public string AktVaterAktID { get; set; }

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

    /// <summary>
    /// AktuelleEbene is an int next to five fixed VaterAktID slots, and nothing here limits its
    /// range or fills the slots to match it.
    /// </summary>
    public int AktuelleEbene { get; set; }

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

    /// <summary>
    /// GeplanteDauer and RestDauer are whole-number ints, while durations in AktZeitenDb are
    /// doubles.
    /// </summary>
    public int GeplanteDauer { get; set; }

    public string GrafikID { get; set; }

    public int RestDauer { get; set; }

    public int Nachbesuch { get; set; }

    public string NameBezugsperson { get; set; }

    public string PlanTermin { get; set; }

    /// <summary>
    /// PlanBeginn and PlanEnde are both nullable, and there is no check that the end lies after the
    /// start.
    /// </summary>
    public DateTime? PlanBeginn { get; set; }

    public DateTime? PlanEnde { get; set; }

    public string SMZESchabID { get; set; }

    public bool Gedruckt { get; set; }

    public DateTime? DatumUhrzeitUnitUp { get; set; }

    public string OutlookTerminBeschreibung { get; set; }

    public string KlaidWartungstyp { get; set; }

    public string PSPDetID { get; set; }

    /// <summary>
    /// Template is a plain flag that defaults to false.
    /// </summary>
    public bool Template { get; set; }

    /// <summary>
    /// StplID has no navigation in this class, so it is only a string key.
    /// </summary>
    public string StplID { get; set; }

    public virtual RegisterDb Register_AktRegID { get; set; }

    public virtual MitarbeiterDb Mitarbeiter { get; set; }

    public virtual TicketsDb Tickets { get; set; }

    public virtual AktivitaetenDb Aktivitaeten_AktVaterAktID { get; set; }

    public virtual SMZustaendeDb SMZustaende { get; set; }

    public virtual AktivitaetenArtenDb AktivitaetenArten { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_KlaidWartungstyp { get; set; }
}
