/*
 * Holds one EF Core row of a template: a Kode, three Bezeichnung texts and three BezeichnungPDA
 * texts, int option codes such as Buchung, Richtung and Vorzeichen, and many bool switches. It
 * references depots, storage places, a register and price keys, each through a string ID and a
 * virtual navigation. It can also point to up to three further rows of its own table.
 * LagerInventarDb refers to it through its plus and minus template navigations.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class LagerSchablonenDb : IEntityWithBezeichnung123, IEntityWithID, IEntityWithFirmaID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    /// <summary>
    /// Buchung, Richtung, Vorzeichen and the other int options are stored as raw integers, and this
    /// class declares no allowed values for them.
    /// </summary>
    public int Buchung { get; set; }
    public int Richtung { get; set; }
    public int Vorzeichen { get; set; }
    public string DepotID { get; set; }
    /// <summary>
    /// DepotID/GegenDepotID and StplID/GegenStplID come in pairs. Each pair has two navigations,
    /// Depots_GegenDepotID and Stellplaetze_GegenStplID among them, because both ends of a pair
    /// target the same type.
    /// </summary>
    public string GegenDepotID { get; set; }
    public string LagerRegID { get; set; }
    public int Etiketten { get; set; }
    public int PreisVorschlag { get; set; }
    public int PreisArt { get; set; }
    public int PreisAktualisieren { get; set; }
    public bool Seriennummer { get; set; }
    public bool Explosion { get; set; }
    /// <summary>
    /// LagerSchabID1 to LagerSchabID3 refer to rows of this same table. IDs 1 and 2 have an
    /// Explosion flag beside them and 3 does not. The class sets no rule against a template naming
    /// itself or forming a chain.
    /// </summary>
    public string LagerSchabID1 { get; set; }
    public bool Explosion1 { get; set; }
    public string LagerSchabID2 { get; set; }
    public bool Explosion2 { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date and Inaktiv a separate bool, the same pair that
    /// KundenZusatzAdressenDb carries.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    /// <summary>
    /// UpdateCnt is nullable, so a new template carries null until something assigns it.
    /// </summary>
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool AutoMenge { get; set; }
    public int KorePflicht { get; set; }
    public string PreisSchlID { get; set; }
    public int MEVorschlag { get; set; }
    /// <summary>
    /// PreisSchlIDPreisAktualisieren has a navigation and PreisSchlIDPreis2Aktualisieren has none,
    /// so only the former can be loaded with Include.
    /// </summary>
    public string PreisSchlIDPreisAktualisieren { get; set; }
    public string StplID { get; set; }
    public string GegenStplID { get; set; }
    public bool FixerStpl { get; set; }
    public bool FixerGegenStpl { get; set; }
    public bool PreiseSuchen1 { get; set; }
    public bool KoreKopieren { get; set; }
    public int AutoAuswahlSN { get; set; }
    public bool GegenDepotInStl { get; set; }
    public string LagerSchabID3 { get; set; }
    public bool PreisNeuerZeitraum { get; set; }
    public bool PreisAktSelZeilen { get; set; }
    public bool AbhPreisAkt { get; set; }
    public bool PreisAktNurRechnung { get; set; }
    public bool LiefPreisAktualisier { get; set; }
    public int Preis2Aktualisieren { get; set; }
    public string PreisSchlIDPreis2Aktualisieren { get; set; }
    public bool AktualisierenHauptLi { get; set; }
    public string PreisVorschlagProz { get; set; }
    public bool LeerenKundenInfoSn { get; set; }
    public bool DeaktKontrolleVerfue { get; set; }
    public bool PreisAktMaterialAbzu { get; set; }
    public string BelegArtUmbVerbr { get; set; }
    public int BewertUmbVerbr { get; set; }
    public bool EntnVonGesperrtStpl { get; set; }
    public bool LieferFortSchrittsZa { get; set; }
    public int PreisSpeichernIn { get; set; }
    public bool ProdStplVorschlagen { get; set; }
    public string PreisVorschProzMakro { get; set; }
    public bool EinDatumUebernehmen { get; set; }
    public int AktualGarantieDaten { get; set; }
    public int ReihenFolge { get; set; }
    /// <summary>
    /// BezeichnungPDA1 to BezeichnungPDA3 are plain strings kept apart from Bezeichnung1 to
    /// Bezeichnung3. Nothing here copies one set into the other.
    /// </summary>
    public string BezeichnungPDA1 { get; set; }
    public string BezeichnungPDA2 { get; set; }
    public string BezeichnungPDA3 { get; set; }
    public bool AnfangsBuchung { get; set; }
    public bool AusbauDatSNDetFuell { get; set; }
    public bool LeerStandortMonitInf { get; set; }
    /// <summary>
    /// The navigations are virtual so EF Core proxies, when enabled, can override them. Otherwise
    /// they stay null until loaded or assigned.
    /// </summary>
    public virtual DepotsDb Depots { get; set; }
    public virtual DepotsDb Depots_GegenDepotID { get; set; }
    public virtual RegisterDb Register_LagerRegID { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID1 { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID2 { get; set; }
    public virtual PreisSchluesselDb PreisSchluessel { get; set; }
    public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDPreisAktualisieren { get; set; }
    public virtual StellplaetzeDb Stellplaetze { get; set; }
    public virtual StellplaetzeDb Stellplaetze_GegenStplID { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID3 { get; set; }
}
