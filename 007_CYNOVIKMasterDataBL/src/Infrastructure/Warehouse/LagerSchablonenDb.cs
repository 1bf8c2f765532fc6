/*
 * Holds one record as a plain mutable object: a code, three Bezeichnung texts, many int and bool
 * settings, string keys to depots, storage places and price entries, and up to three references to
 * other LagerSchablonenDb rows. It has no behaviour; every setting is read and acted on elsewhere.
 * Besides the interfaces shared with the sibling classes it also implements
 * IEntityWithRadixInaktivGesperrt and IEntityWithBezeichnung123, whose members must stay public
 * here.
 */
#nullable disable
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Warehouse;

public class LagerSchablonenDb : IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithCreateUpdateModify,
    IEntityWithRadixInaktivGesperrt, IEntityWithBezeichnung123
{
    public string ID { get; set; }
    public string FirmaID { get; set; }
    public string Kode { get; set; }
    public string Bezeichnung1 { get; set; }
    public string Bezeichnung2 { get; set; }
    public string Bezeichnung3 { get; set; }
    public int Buchung { get; set; }
    public int Richtung { get; set; }
    public int Vorzeichen { get; set; }
    public string DepotID { get; set; }
    public string GegenDepotID { get; set; }
    public string LagerRegID { get; set; }
    public int Etiketten { get; set; }
    public int PreisVorschlag { get; set; }
    public int PreisArt { get; set; }
    public int PreisAktualisieren { get; set; }
    public bool Seriennummer { get; set; }
    public bool Explosion { get; set; }
    /// <summary>
    /// LagerSchabID1 and LagerSchabID2 each have a matching Explosion flag, but nothing here ties a
    /// flag to its key being set.
    /// </summary>
    public string LagerSchabID1 { get; set; }
    public bool Explosion1 { get; set; }
    public string LagerSchabID2 { get; set; }
    public bool Explosion2 { get; set; }
    public string Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable DateTime while Inaktiv is a bool, so a row can carry a Gesperrt value
    /// and Inaktiv = false at once; the class itself doesn't relate the two.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; }
    public string UpdateUser { get; set; }
    public bool AutoMenge { get; set; }
    public int KorePflicht { get; set; }
    public string PreisSchlID { get; set; }
    public int MEVorschlag { get; set; }
    public string PreisSchlIDPreisAktualisieren { get; set; }
    public string StplID { get; set; }
    public string GegenStplID { get; set; }
    public bool FixerStpl { get; set; }
    public bool FixerGegenStpl { get; set; }
    public bool PreiseSuchen1 { get; set; }
    public bool KoreKopieren { get; set; }
    public int AutoAuswahlSN { get; set; }
    public bool GegenDepotInStl { get; set; }
    /// <summary>
    /// LagerSchabID3 has no Explosion3 flag, unlike LagerSchabID1 and LagerSchabID2.
    /// </summary>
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
    /// BezeichnungPDA1 to BezeichnungPDA3 are separate strings from Bezeichnung1 to Bezeichnung3;
    /// nothing copies one set into the other.
    /// </summary>
    public string BezeichnungPDA1 { get; set; }
    public string BezeichnungPDA2 { get; set; }
    public string BezeichnungPDA3 { get; set; }
    public bool AnfangsBuchung { get; set; }
    public bool AusbauDatSNDetFuell { get; set; }
    public bool LeerStandortMonitInf { get; set; }

    public virtual DepotsDb Depots { get; set; }
    public virtual DepotsDb Depots_GegenDepotID { get; set; }
    /// <summary>
    /// These three navigations point back to LagerSchablonenDb, and nothing in this class stops a
    /// chain of them from returning to the row it started from, including a row naming itself.
    /// </summary>
    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID1 { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID2 { get; set; }
    public virtual StellplaetzeDb Stellplaetze { get; set; }
    public virtual StellplaetzeDb Stellplaetze_GegenStplID { get; set; }
    public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID3 { get; set; }
}
