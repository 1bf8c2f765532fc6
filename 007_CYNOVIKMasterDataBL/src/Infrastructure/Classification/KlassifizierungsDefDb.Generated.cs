/*
 * Describes a classification definition: its code, type, kind and the number of levels (Ebenen) it
 * uses. It also holds three labels for itself, three labels for each of ten levels, and a long run
 * of boolean switches. KlassifizierungenDb rows refer to it through KlaDefID and their
 * KlassifizierungsDef navigation, while this class has no navigation properties of its own.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Classification
{
    public class KlassifizierungsDefDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        #region Generated Code

        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public int Typ { get; set; }
        public int Art { get; set; }
        /// <summary>
        /// Ebenen is a plain int with no bound in this class, and nothing here ties its value to
        /// the ten Ebene label groups below.
        /// </summary>
        public int Ebenen { get; set; }
        public int Folge { get; set; }
        /// <summary>
        /// Bezeichnung1 to Bezeichnung3 are the three label columns whose names match
        /// IEntityWithBezeichnung123 in the interface list.
        /// </summary>
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// Each level N has three labels, EbeneNBez1 to EbeneNBez3, following the same three-slot
        /// pattern as Bezeichnung1 to Bezeichnung3, with levels numbered 1 to 10.
        /// </summary>
        public string Ebene1Bez1 { get; set; }
        public string Ebene1Bez2 { get; set; }
        public string Ebene1Bez3 { get; set; }
        public string Ebene2Bez1 { get; set; }
        public string Ebene2Bez2 { get; set; }
        public string Ebene2Bez3 { get; set; }
        public string Ebene3Bez1 { get; set; }
        public string Ebene3Bez2 { get; set; }
        public string Ebene3Bez3 { get; set; }
        public string Ebene4Bez1 { get; set; }
        public string Ebene4Bez2 { get; set; }
        public string Ebene4Bez3 { get; set; }
        public string Ebene5Bez1 { get; set; }
        public string Ebene5Bez2 { get; set; }
        public string Ebene5Bez3 { get; set; }
        public string Ebene6Bez1 { get; set; }
        public string Ebene6Bez2 { get; set; }
        public string Ebene6Bez3 { get; set; }
        public string Ebene7Bez1 { get; set; }
        public string Ebene7Bez2 { get; set; }
        public string Ebene7Bez3 { get; set; }
        public string Ebene8Bez1 { get; set; }
        public string Ebene8Bez2 { get; set; }
        public string Ebene8Bez3 { get; set; }
        public string Ebene9Bez1 { get; set; }
        public string Ebene9Bez2 { get; set; }
        public string Ebene9Bez3 { get; set; }
        public string Ebene10Bez1 { get; set; }
        public string Ebene10Bez2 { get; set; }
        public string Ebene10Bez3 { get; set; }
        /// <summary>
        /// Zone through EigenschaftGrp, and the later boolean columns, are non-nullable, so each
        /// starts as false on a new instance until it is set.
        /// </summary>
        public bool Zone { get; set; }
        public bool WarenGruppe { get; set; }
        public bool InventarGruppe { get; set; }
        public bool PreisGruppe { get; set; }
        public bool PreisListeKunde { get; set; }
        public bool PreisListeLieferant { get; set; }
        public bool ProvisionsGrp { get; set; }
        public bool DispositionsGrp { get; set; }
        public bool EigenschaftGrp { get; set; }
        /// <summary>
        /// Gesperrt is a nullable date and Inaktiv is a bool, the same pair KlassifizierungenDb
        /// carries under IEntityWithRadixInaktivGesperrt.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool InternetSuche { get; set; }
        public string TxtID { get; set; }
        public bool MitarbeiterFunktion { get; set; }
        public bool Abteilung { get; set; }
        public bool Zertifikat { get; set; }
        public bool Provisionsklasse { get; set; }
        public bool Einsatzpauschale { get; set; }
        /// <summary>
        /// Farbe is a bool here, while KlassifizierungenDb stores an int under the same name; they
        /// are separate columns on separate tables.
        /// </summary>
        public bool Farbe { get; set; }
        public bool Verrechnungsart { get; set; }
        public bool KalkGruppe { get; set; }
        public bool AmortisatiosDaten { get; set; }
        public bool TourenplanKunde { get; set; }
        public bool ServiceVertraege { get; set; }
        public bool SN { get; set; }
        public bool OutlookKategorie { get; set; }
        public bool Artikeltyp { get; set; }
        public bool WartungsTyp { get; set; }
        public bool Vertrag { get; set; }
        public bool Kopieren { get; set; }
        public bool QualMerkGrp { get; set; }
        public bool Jahreskalender { get; set; }
        public bool Stichwortparameter { get; set; }
        public bool ZugriffslevelKunde { get; set; }
        public bool CallsTyp { get; set; }
        public bool Bonuspunkte { get; set; }
        /// <summary>
        /// Likewise, Abschlusswahrsch is a bool here but a double on KlassifizierungenDb, so code
        /// copying between the two cannot assign one to the other directly.
        /// </summary>
        public bool Abschlusswahrsch { get; set; }
        public bool SortimentCluster { get; set; }
        public bool ServiceKatalog { get; set; }
        public bool KennZSla { get; set; }
        public bool InPivotTable { get; set; }
        public bool ZugriffslevelLieferant { get; set; }

        #endregion
    }
}
