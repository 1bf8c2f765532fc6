/*
 * Holds one LagerSchablonen row as a mutable set of auto-properties with no logic, defaults or
 * checks of its own. Kode and Bezeichnung1 to 3 carry its code and texts, the many int and bool
 * settings are stored as given, and four virtual navigations link it to a RegisterDb and to up to
 * three other LagerSchablonenDb rows. The ID strings and those navigation objects are separate
 * properties, so one can change without the other.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public partial class LagerSchablonenDb : IEntityWithBezeichnung123,
                                             IEntityWithCreateUpdateModify,
                                             IEntityWithFirmaID,
                                             IEntityWithID,
                                             IEntityWithUpdateCnt,
                                             IEntityWithRadixInaktivGesperrt
    {
        public string ID {get; set;}
        public string FirmaID {get; set;}
        public string Kode {get; set;}
        public string Bezeichnung1 {get; set;}
        public string Bezeichnung2 {get; set;}
        public string Bezeichnung3 {get; set;}
        /// <summary>
        /// Buchung, Richtung and Vorzeichen are plain ints with no range enforced here, so any
        /// value, negatives included, is accepted, and each is 0 on a new instance.
        /// </summary>
        public int Buchung {get; set;}
        public int Richtung {get; set;}
        public int Vorzeichen {get; set;}
        public string DepotID {get; set;}
        public string GegenDepotID {get; set;}
        public string LagerRegID {get; set;}
        public int Etiketten {get; set;}
        public int PreisVorschlag {get; set;}
        public int PreisArt {get; set;}
        public int PreisAktualisieren {get; set;}
        public bool Seriennummer {get; set;}
        public bool Explosion {get; set;}
        /// <summary>
        /// LagerSchabID1 and LagerSchabID2 each sit beside their own Explosion flag, while
        /// LagerSchabID3 further down has none; the three self-typed navigations at the end carry
        /// these ID names in their own names.
        /// </summary>
        public string LagerSchabID1 {get; set;}
        public bool Explosion1 {get; set;}
        public string LagerSchabID2 {get; set;}
        public bool Explosion2 {get; set;}
        public string Bemerkung {get; set;}
        public DateTime? Gesperrt {get; set;}
        public bool Inaktiv {get; set;}
        public DateTime? CreateDate {get; set;}
        public DateTime? UpdateDate {get; set;}
        public DateTime? ModifyDate {get; set;}
        public long? UpdateCnt {get; set;}
        public string CreateUser {get; set;}
        public string UpdateUser {get; set;}
        public bool AutoMenge {get; set;}
        public int KorePflicht {get; set;}
        public string PreisSchlID {get; set;}
        public int MEVorschlag {get; set;}
        public string PreisSchlIDPreisAktualisieren {get; set;}
        public string StplID {get; set;}
        public string GegenStplID {get; set;}
        public bool FixerStpl {get; set;}
        public bool FixerGegenStpl {get; set;}
        public bool PreiseSuchen1 {get; set;}
        public bool KoreKopieren {get; set;}
        public int AutoAuswahlSN {get; set;}
        public bool GegenDepotInStl {get; set;}
        public string LagerSchabID3 {get; set;}
        public bool PreisNeuerZeitraum {get; set;}
        public bool PreisAktSelZeilen {get; set;}
        public bool AbhPreisAkt {get; set;}
        public bool PreisAktNurRechnung {get; set;}
        public bool LiefPreisAktualisier {get; set;}
        public int Preis2Aktualisieren {get; set;}
        public string PreisSchlIDPreis2Aktualisieren {get; set;}
        public bool AktualisierenHauptLi {get; set;}
        /// <summary>
        /// PreisVorschlagProz and PreisVorschProzMakro are strings, not numbers, so their content
        /// is kept as text, and any arithmetic on them needs parsing first.
        /// </summary>
        public string PreisVorschlagProz {get; set;}
        public bool LeerenKundenInfoSn {get; set;}
        public bool DeaktKontrolleVerfue {get; set;}
        public bool PreisAktMaterialAbzu {get; set;}
        public string BelegArtUmbVerbr {get; set;}
        public int BewertUmbVerbr {get; set;}
        public bool EntnVonGesperrtStpl {get; set;}
        public bool LieferFortSchrittsZa {get; set;}
        public int PreisSpeichernIn {get; set;}
        public bool ProdStplVorschlagen {get; set;}
        public string PreisVorschProzMakro {get; set;}
        public bool EinDatumUebernehmen {get; set;}
        public int AktualGarantieDaten {get; set;}
        /// <summary>
        /// ReihenFolge is an int that defaults to 0, so rows never given a value all share 0 and
        /// tie when ordered by it.
        /// </summary>
        public int ReihenFolge {get; set;}
        public string BezeichnungPDA1 {get; set;}
        public string BezeichnungPDA2 {get; set;}
        public string BezeichnungPDA3 {get; set;}
        public bool AnfangsBuchung {get; set;}
        public bool AusbauDatSNDetFuell {get; set;}
        public bool LeerStandortMonitInf {get; set;}
        
        public virtual RegisterDb Register_LagerRegID {get; set;}
        /// <summary>
        /// These navigations are typed as LagerSchablonenDb itself, so a row can refer to other
        /// rows of the same class, itself included; code that follows them from row to row has to
        /// stop when it meets a row it has already visited.
        /// </summary>
        public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID1 {get; set;}
        public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID2 {get; set;}
        public virtual LagerSchablonenDb LagerSchablonen_LagerSchabID3 {get; set;}
    }
}
