using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.QualityControl;

// Generated from custom template.
public class RegisterDb : 
        IEntityWithBezeichnung123 ,
        IEntityWithCreateUpdateModify ,
        IEntityWithFirmaID ,
        IEntityWithID ,
        IEntityWithUpdateCnt ,
        IEntityWithRadixInaktivGesperrt 
{

    /// <summary>
    /// ID is a string key; references from other rows such as RegGrpID, RegVerbundeneRegID or
    /// TckSMZustandID hold this kind of value, and null there means no link.
    /// </summary>
    public string ID { get; set; }

    /// <summary>
    /// FirmaID scopes the row to a company, as IEntityWithFirmaID requires; RegFirmaID further down
    /// is a separate value.
    /// </summary>
    public string FirmaID { get; set; }

    /// <summary>
    /// Integer settings such as Art default to 0, so a row built in code without them reads as the
    /// first enumerated option rather than as unset.
    /// </summary>
    public int Art { get; set; } = 0;

    /// <summary>Welche Tabelle (RegGruppe/RegMWStGrp/RegVidDruck/RegSuchKonf)</summary>
    public string Kode { get; set; }

    /// <summary>
    /// Bezeichnung1 to Bezeichnung3 are the three description slots that IEntityWithBezeichnung123
    /// expects; keep all three when mapping.
    /// </summary>
    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    public string Kuerzel { get; set; }

    /// <summary>
    /// DruckDokErforderlich and DruckRegErforderlich are plain bool, so a null column has no state
    /// here and must map to true or false.
    /// </summary>
    public bool DruckDokErforderlich { get; set; }

    public bool DruckRegErforderlich { get; set; }

    public string AdrID1 { get; set; }

    public string AdrID2 { get; set; }

    public string AdrID3 { get; set; }

    /// <summary>
    /// lt. Constant IM.Common.Definition.eNummerArt 
    /// ACHTUNG Änderungen hier beachten bitte bei IM.Common.Definition.eNummerArt
    /// </summary>
    public int NummerArt { get; set; } = 0;

    public string RegGrpID { get; set; }

    /// <summary>
    /// Gesperrt is a nullable timestamp, not a flag: null means not locked, and any value is the
    /// moment the lock was set, alongside the Inaktiv flag.
    /// </summary>
    public System.DateTime? Gesperrt { get; set; }

    public string Bemerkung { get; set; }

    public bool Inaktiv { get; set; }

    public System.DateTime? CreateDate { get; set; }

    public System.DateTime? UpdateDate { get; set; }

    public System.DateTime? ModifyDate { get; set; }

    /// <summary>
    /// UpdateCnt is part of IEntityWithUpdateCnt and is nullable, so a row that was never counted
    /// reads as null, not 0.
    /// </summary>
    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public string RegVerbundeneRegID { get; set; }

    public string DepotID1 { get; set; }

    public string DepotID2 { get; set; }

    public string DepotID3 { get; set; }

    public string TxtID { get; set; }

    public string DokZustandID { get; set; }

    public string DokGruppeID { get; set; }

    public string WerkID { get; set; }

    public string LagerSchabID1 { get; set; }

    public string LagerSchabID2 { get; set; }

    public string DruckTitel { get; set; }

    /// <summary>
    /// lt. Constant IM.Common.Definition.ePreisVorschlag.
    /// </summary>
    public int PreisVorschlag { get; set; } = 0;

    /// <summary>
    /// gibt an wie Preisberechnung gemacht wird 0 nach Staffel 1 gewichtet
    ///lt. IM.Common.Definition.ePreisArt
    /// </summary>
    public int PreisArt { get; set; } = 0;

    /// <summary>
    /// gibt an ob Bruttoeingabe lt. Constant IM.Common.Definition.eEPreisInkl
    /// </summary>
    public int PreisEingabeInkl { get; set; } = 0;

    /// <summary>
    /// gibt an ob bei Angeboten Sonderpreise im Netto oder Gesamtpreis eingegeben werden weder Ja noch Nein= aus DokGrp wird uebernommen
    /// </summary>
    public bool Gesamtpreis { get; set; } = false;

    public string KorrSprID { get; set; }

    /// <summary>
    /// ProvisionsListe and SortierungBewegungen are enumerated integers with 0 as default; the
    /// meaning of the values is defined outside this class.
    /// </summary>
    public int ProvisionsListe { get; set; } = 0;

    public int SortierungBewegungen { get; set; } = 0;

    public string FraID { get; set; }

    public string VersMittelID { get; set; }

    public string VersArtID { get; set; }

    public string LiefBedID { get; set; }

    public bool AutoKolli { get; set; }

    public bool AutoGewicht { get; set; }

    public bool AutoVolumen { get; set; }

    public string Statuszeile1 { get; set; }

    public string Statuszeile2 { get; set; }

    public string Statuszeile3 { get; set; }

    public string LiefID { get; set; }

    public string KunID { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public string RegVerbundeneExtRegID { get; set; }

    public bool ProdExtern { get; set; }

    /// <summary>
    /// ZeilenNrJeJahr together with NummerStart, NummerSperren, NummerGlobal and NummerAnzeigen
    /// make up the numbering settings that sit next to NummerArt.
    /// </summary>
    public bool ZeilenNrJeJahr { get; set; }

    public string RegVidDruckID { get; set; }

    public string RegMwStGrpID { get; set; }

    public int VidFolge { get; set; } = 0;

    public bool AutomVerbundeneReg { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public string RegVerbundeneIntRegID { get; set; }

    /// <summary>
    /// Sucheinstellung für den EKPreis.
    /// </summary>
    public int EKPreisSuche { get; set; } = 0;

    public bool NummerSperren { get; set; }

    public string VKTransportID { get; set; }

    public string EKTransportID { get; set; }

    /// <summary>
    /// DatumKontrolleWarnung and Kontrolle0Mengen are integer modes, not bools, so a value above 1
    /// can be valid.
    /// </summary>
    public int DatumKontrolleWarnung { get; set; } = 0;

    public int Kontrolle0Mengen { get; set; } = 0;

    public int SektionEasyAzi { get; set; } = 0;

    public bool NummerAnzeigen { get; set; }

    public bool ProvBuchung { get; set; }

    public string BuchSchabID1 { get; set; }

    public string BuchSchabID2 { get; set; }

    public string BuchSchabID3 { get; set; }

    public int PreisDatum { get; set; } = 0;

    /// <summary>
    /// VorIdent: 0-->NULL 1-->True 2-->False
    /// </summary>
    public bool? PreisNurMitMenge { get; set; }

    /// <summary>
    /// RegMwStPlafGrpID is a separate reference from RegMwStGrpID; they must not be merged when
    /// mapping tax groups.
    /// </summary>
    public string RegMwStPlafGrpID { get; set; }

    public bool AutoMenge { get; set; }

    public string VertrLabel { get; set; }

    public string FakSchabID { get; set; }

    public bool TicketBeschreibung { get; set; }

    public bool Extern { get; set; }

    public string ExternSeqID { get; set; }

    public bool NummerGlobal { get; set; }

    public string EKPreisSchlID { get; set; }

    public string KopfTextFilterung { get; set; }

    public string KopfTextWhereKlausel { get; set; }

    public string FussTextFilterung { get; set; }

    public string FussTextWhereKlausel { get; set; }

    public string AufwandsKontoID { get; set; }

    public string AufwandKoaID { get; set; }

    public bool KondominiumVorsteuer { get; set; }

    public bool KontrolleAngebote { get; set; }

    public string BuchSchabID4 { get; set; }

    public bool ProdAuftragAutomatisch { get; set; }

    public string StplID1 { get; set; }

    public string StplID2 { get; set; }

    public string StGrpID { get; set; }

    /// <summary>
    /// MaSpTyp is an integer code that defaults to 0 like the other enumerated settings.
    /// </summary>
    public int MaSpTyp { get; set; } = 0;

    public string LGLagerSchabID { get; set; }

    public bool Poolvertrag { get; set; }

    public string OutlookTerminText { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public string RegVorigesRegID { get; set; }

    public bool MwStKodeManuellCheck { get; set; }

    /// <summary>
    /// Gratisware is an integer mode; the MwSt, Konto, Koa, Koe, Vts, Zktr, KunRechnTraeger and
    /// ZahlungKonto IDs that follow belong to it and stay null when unused.
    /// </summary>
    public int Gratisware { get; set; } = 0;

    public string MwStIDGratisware { get; set; }

    public string KontoIDGratisware { get; set; }

    public string KoaIDGratisware { get; set; }

    public string KoeIDGratisware { get; set; }

    public string VtsIDGratisware { get; set; }

    public string ZktrIDGratisware { get; set; }

    public string KunRechnTraegerIDGratisware { get; set; }

    public string ZahlungKontoIDGratisware { get; set; }

    /// <summary>
    /// RegFirmaID um Reg nach Bedarf zu erstellen und eine RegID und RegFirmaID zuzu ordnen
    /// </summary>
    public string RegFirmaID { get; set; }

    public bool MaterialAuftrag { get; set; }

    public string ArchAktenkuerzel { get; set; }

    public string ArtidRundungsdiffPrj { get; set; }

    public string RegArchReportID { get; set; }

    public string ArchExportPfad { get; set; }

    public string BereichID { get; set; }

    public string LagerSchabIDUmbuchungProd { get; set; }

    public string TransFilter { get; set; }

    public string LagerSchabIDAusschuss { get; set; }

    /// <summary>
    /// 0-  Nutzung von allen gültigen Varianten 
    ///1-  Nutzung von nur gültigen oder nicht festgesetzten Varianten 
    /// </summary>
    public int ProdStuVariante { get; set; } = 0;

    public string PSPVorlID { get; set; }

    public string PreisVorschlagProzedur { get; set; }

    public int AngZeileUebernehmen { get; set; } = 0;

    public int AufZeileUebernehmen { get; set; } = 0;

    public string PreisSchlIDMontage { get; set; }

    public bool Checklisten { get; set; }

    public string ChkID { get; set; }

    public bool KeineReservierung { get; set; }

    public string VerrechnungsArtID { get; set; }

    public bool EKPreisUeberLiefProv { get; set; }

    public string PreisSchlIDPreisZuschlag1 { get; set; }

    public string PreisSchlIDPreisZuschlag2 { get; set; }

    public string PreisSchlIDPreisZuschlag3 { get; set; }

    /// <summary>
    /// The explicit false matches the bool default and only makes the intended initial value
    /// visible.
    /// </summary>
    public bool MwStVorschlagIntDienstLeist { get; set; } = false;

    public string ArtIDAbschlagszahlung { get; set; }

    /// <summary>
    /// Sucheinstellung für den EKPreis unter Beachtung von SNBsp Garantieverlängerung Zubehör etc.. Diese Einstellungen können durch eine SN nicht überschrieben werden.
    /// VorIdent: False=2 True=1
    /// </summary>
    public bool EKPreisSucheSNBeachten { get; set; }

    public string OutlookTerminBeschreibung { get; set; }

    public int VorKalkalkulationBerechnung { get; set; } = 0;

    public string StplID3 { get; set; }

    public string RegFremdbearbRegID { get; set; }

    public bool LegDocArchivieren { get; set; }

    /// <summary>
    /// AktivitaetenDuplizieren is an integer mode, not a bool, and defaults to 0.
    /// </summary>
    public int AktivitaetenDuplizieren { get; set; } = 0;

    public bool StGrpAusRTVorschlagen { get; set; }

    public int ZahlMandTyp { get; set; } = 0;

    public string OutlookAufgabenBetref { get; set; }

    public string OutlookAufgabenNotiz { get; set; }

    public bool StuExplAlleFrage { get; set; }

    /// <summary>
    /// The Tck fields hold defaults for new tickets; TckSMZustandID is resolved through the
    /// SMZustaende_TckSMZustandID navigation below.
    /// </summary>
    public string TckTeamID { get; set; }

    public string TckSMZustandID { get; set; }

    public string TckSMFakArtID { get; set; }

    /// <summary>
    /// AktSMZustandID von SMZuständen kann ausser Aktivität zugewiesen werden, werden die Teil des Faktatbestandes und und führen zu Abweichung
    /// </summary>
    public string AktSMZustandID { get; set; }

    /// <summary>
    /// AktSMFakArtID von SMZuständen kann ausser Aktivität zugewiesen werden, werden die Teil des Faktatbestandes und und führen zu Abweichung
    /// </summary>
    public string AktSMFakArtID { get; set; }

    public string TckMitArbID { get; set; }

    public string TckVerantwMitArbID { get; set; }

    /// <summary>
    /// AktMitArbID and AktArtID are the activity counterparts to the Tck defaults.
    /// </summary>
    public string AktMitArbID { get; set; }

    public string AktArtID { get; set; }

    public string RegZusFeldDefIDPreissuche { get; set; }

    public string PreisVorschlagProzedurMakro { get; set; }

    public int ZinsBerechnungAuf { get; set; } = 0;

    /// <summary>
    /// NummerStart is long, so starting numbers beyond the int range fit; 0 is the default when
    /// none is given.
    /// </summary>
    public long NummerStart { get; set; } = 0;

    public bool LgsBezugAufFatturaElettroni { get; set; }

    public bool Template { get; set; }

    /// <summary>
    /// SMVertrArtPeriode is an integer code defaulting to 0, like ZinsBerechnungAuf above.
    /// </summary>
    public int SMVertrArtPeriode { get; set; } = 0;

    public bool WarnHoleRegNumber { get; set; }

    public string AufregFilter { get; set; }

    public string FakSchabFilter { get; set; }

    public string EKSchabID { get; set; }

    public string FakSchabIDEingang { get; set; }

    public string VKTransportIDEingang { get; set; }

    /// <summary>
    /// OffenePosten is an integer mode defaulting to 0.
    /// </summary>
    public int OffenePosten { get; set; } = 0;

    /// <summary>
    /// 0 niemals 1 im Meldungsfall 2 immer
    /// </summary>
    public int KontrolleMengeSonderpreise { get; set; } = 0;

    /// <summary>
    /// 0 Nein 1 Warnung bei Meldungsfall 2 Warnung wenn leer 3 in beide Fällen
    /// </summary>
    public int KontrolleMwstNummer { get; set; } = 0;

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public virtual RegisterDb Register_RegVerbundeneRegID { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public virtual RegisterDb Register_RegVerbundeneExtRegID { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public virtual RegisterDb Register_RegVerbundeneIntRegID { get; set; }

    /// <summary>
    /// VerbundeneReg = .RegVerbundeneRegID
    /// VerbundeneExtReg = .RegVerbundeneExtRegID
    /// VerbundeneIntReg = .RegVerbundeneIntRegID
    /// </summary>
    public virtual RegisterDb Register_RegVorigesRegID { get; set; }

    /// <summary>
    /// The navigations are virtual so a lazy-loading proxy can fill them; each stays null when its
    /// ID is null or the row was loaded without it.
    /// </summary>
    public virtual ArtikelDb Artikel_ArtidRundungsdiffPrj { get; set; }

    /// <summary>
    /// Artikel_VerrechnungsArtID resolves VerrechnungsArtID, which points to an Artikel row
    /// although its name does not say so.
    /// </summary>
    public virtual ArtikelDb Artikel_VerrechnungsArtID { get; set; }

    public virtual ArtikelDb Artikel_ArtIDAbschlagszahlung { get; set; }

    /// <summary>
    /// Register_RegFremdbearbRegID links back to RegisterDb, so following these self-references can
    /// loop; take care when serialising or walking them.
    /// </summary>
    public virtual RegisterDb Register_RegFremdbearbRegID { get; set; }

    /// <summary>
    /// TckSMZustandID and AktSMZustandID both point to SMZustaendeDb, so each needs its own
    /// navigation and foreign key mapping.
    /// </summary>
    public virtual SMZustaendeDb SMZustaende_TckSMZustandID { get; set; }

    /// <summary>
    /// AktSMZustandID von SMZuständen kann ausser Aktivität zugewiesen werden, werden die Teil des Faktatbestandes und und führen zu Abweichung
    /// </summary>
    public virtual SMZustaendeDb SMZustaende_AktSMZustandID { get; set; }

}
