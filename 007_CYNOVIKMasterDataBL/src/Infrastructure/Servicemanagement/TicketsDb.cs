/*
 * Central ticket entity holding the numbering (KJahr, Nummer, NummerZusatz), the responsible
 * employee, current team and current employee, keys for state and priority, scheduling values,
 * texts, billing and document references, SLA values and flags. It holds data only: string ID
 * properties carry the keys, and thirteen virtual navigations expose related entities, including
 * one back to TicketsDb itself. Many keys, such as VKRecID, AufID, BestID or KassID, have no
 * navigation here and are reachable only through their string value.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class TicketsDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string TckRegID { get; set; }

    public string KJahr { get; set; }

    public long Nummer { get; set; }

    public string NummerZusatz { get; set; }

    public string DokID { get; set; }

    public int DokZeit { get; set; }

    public string TckVerantwMitArbID { get; set; }

    public string TckAktTeamID { get; set; }

    public string TckAktMitArbID { get; set; }

    public DateTime? LetzteAktion { get; set; }

    public string PriorID { get; set; }

    public string SMZustandID { get; set; }

    /// <summary>
    /// Beginn and Ende are nullable dates, while BeginnZeit and EndeZeit are separate non-nullable
    /// ints, so an unset time reads as 0 rather than null.
    /// </summary>
    public DateTime? Beginn { get; set; }

    public int BeginnZeit { get; set; }

    public DateTime? Ende { get; set; }

    public int EndeZeit { get; set; }

    public int GeplanteDauer { get; set; }

    public string Beschreibung { get; set; }

    public string TechnischenText { get; set; }

    public string KundenText { get; set; }

    public string TckVaterTckID { get; set; }

    public string SMFakArtID { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// AktuelleEbene sits beside TckVaterTckID and five flat parent keys, VaterTckID1 to
    /// VaterTckID5. Only TckVaterTckID has a navigation (Tickets_TckVaterTckID); the five numbered
    /// IDs are plain strings that nothing in this class keeps consistent with it.
    /// </summary>
    public int AktuelleEbene { get; set; }

    public string VaterTckID1 { get; set; }

    public string VaterTckID2 { get; set; }

    public string VaterTckID3 { get; set; }

    public string VaterTckID4 { get; set; }

    public string VaterTckID5 { get; set; }

    public string EPKlaID { get; set; }

    public string SMVertrID { get; set; }

    public string AufBewID { get; set; }

    public int FakturierStatus { get; set; }

    public string VKRecID { get; set; }

    public string VKLfsID { get; set; }

    public string LagerBewID { get; set; }

    public string AufID { get; set; }

    public string BestID { get; set; }

    public bool ZeitenFakturieren { get; set; }

    public bool ErsatzteileFakturieren { get; set; }

    public string KassID { get; set; }

    public DateTime? KunAuftragDatum { get; set; }

    public string KunAuftragNummer { get; set; }

    public string VKRecGruppeID { get; set; }

    public string OutlookTerminText { get; set; }

    /// <summary>
    /// Each of these flags is stored apart from its matching int value below, so a flag can be set
    /// while CRT, CDT or CST is 0, and the other way round.
    /// </summary>
    public bool FlagWartung { get; set; }

    public bool FlagCRT { get; set; }

    public bool FlagCDT { get; set; }

    public bool FlagCST { get; set; }

    public bool FlagMCBC { get; set; }

    public bool FlagMDBC { get; set; }

    public int CRT { get; set; }

    public int CDT { get; set; }

    public int CST { get; set; }

    public string VKRecIDUmbuchung { get; set; }

    public string PSPDetID { get; set; }

    public string CallID { get; set; }

    public string PlanTermin { get; set; }

    public string OutlookTerminBeschreibung { get; set; }

    public int MwstSplitPayment { get; set; }

    public string ProtokollierungNummer { get; set; }

    public DateTime? ProtokollierungDatum { get; set; }

    public string RifAmministrazione { get; set; }

    public bool RecalcNachkalk { get; set; }

    public string AufStuID { get; set; }

    public bool Template { get; set; }

    /// <summary>
    /// CRTSLA, CDTSLA and CSTSLA repeat the three measures as ints with nullable end dates.
    /// SLANichtRelevant and SLAAusGrundID sit next to them, and nothing in this class computes one
    /// value from another.
    /// </summary>
    public int CRTSLA { get; set; }

    public int CDTSLA { get; set; }

    public int CSTSLA { get; set; }

    public DateTime? CRTSLAEnde { get; set; }

    public DateTime? CDTSLAEnde { get; set; }

    public DateTime? CSTSLAEnde { get; set; }

    public string KunExporteurID { get; set; }

    public string SMVertrIDSLA { get; set; }

    public string EKLfsID { get; set; }

    public string VKLfsIDEingang { get; set; }

    public string ZartID { get; set; }

    public bool SLANichtRelevant { get; set; }

    public string SLAAusGrundID { get; set; }

    public virtual RegisterDb Register_TckRegID { get; set; }

    public virtual DokumenteDb Dokumente { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_TckVerantwMitArbID { get; set; }

    public virtual TeamsDb Teams_TckAktTeamID { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_TckAktMitArbID { get; set; }

    public virtual PrioritaetenDb Prioritaeten { get; set; }

    public virtual SMZustaendeDb SMZustaende { get; set; }

    /// <summary>
    /// Self-reference to another TicketsDb; following it repeatedly walks up a chain of tickets,
    /// one level per step.
    /// </summary>
    public virtual TicketsDb Tickets_TckVaterTckID { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_EPKlaID { get; set; }

    public virtual SMVertraegeDb SMVertraege { get; set; }

    public virtual CallsDb Calls { get; set; }

    /// <summary>
    /// Second SMVertraegeDb navigation beside SMVertraege; its suffix matches SMVertrIDSLA, and
    /// with two navigations to one type, convention alone cannot pair each one with its key.
    /// </summary>
    public virtual SMVertraegeDb SMVertraege_SMVertrIDSLA { get; set; }
}
