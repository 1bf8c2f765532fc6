using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

// ReSharper disable once CheckNamespace
namespace CYNOVIK.MasterData.BL.Infrastructure.Article;

/// <summary>
/// Entity class for a classification definition, scoped to one company through FirmaID. Ebenen is
/// the configured number of levels. Ebene1Bez1 to Ebene10Bez3 give three labels for each of up to
/// ten levels, matching Kode1 to Kode10 on KlassifizierungenDb. Raising Ebenen above 10 has no
/// label or code column to use. Most of the many bool properties, from Zone through
/// ZugriffslevelLieferant, are switches that say which feature this definition applies to. They are
/// ordinary non-nullable columns, so a new row starts with every switch false. Farbe and
/// Abschlusswahrsch are bools here, while the same names are an int and a double on
/// KlassifizierungenDb. Renaming a property changes the column Entity Framework Core maps it to,
/// unless the name is configured explicitly elsewhere. AmortisatiosDaten is spelled this way, and
/// the mapped column follows that spelling unless configured otherwise. It sits in the region of
/// values sent unchanged to the client together with InternetSuche and TxtID.
/// </summary>
public class KlassifizierungsDefDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithRadixInaktivGesperrt
{
    #region IEntityWithID

    /// <summary>
    /// Gets or sets the ID
    /// </summary>
    public string ID { get; set; }

    #endregion

    #region IEntityWithFirmaID

    /// <summary>
    /// Gets or sets the FirmaId
    /// </summary>
    public string FirmaID { get; set; }

    #endregion

    /// <summary>
    /// Gets or sets the Kode
    /// </summary>
    public string Kode { get; set; }

    /// <summary>
    /// Gets or sets the Typ
    /// </summary>
    public int Typ { get; set; }

    /// <summary>
    /// Gets or sets the Art
    /// </summary>
    public int Art { get; set; }

    /// <summary>
    /// Gets or sets the Ebenen
    /// </summary>
    public int Ebenen { get; set; }

    /// <summary>
    /// Gets or sets the Folge
    /// </summary>
    public int Folge { get; set; }

    #region IEntityWithBezeichnung1/2/3/
    /// <summary>
    /// Gets or sets the Bezeichnung
    /// </summary>
    public string Bezeichnung1 { get; set; }

    /// <summary>
    /// Gets or sets the Bezeichnung2
    /// </summary>
    public string Bezeichnung2 { get; set; }

    /// <summary>
    /// Gets or sets the Bezeichnung3
    /// </summary>
    public string Bezeichnung3 { get; set; }
    #endregion

    /// <summary>
    /// Gets or sets the Ebene1 Bezeichnung
    /// </summary>
    public string Ebene1Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene1 Bezeichnung2
    /// </summary>
    public string Ebene1Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene1 Bezeichnung3
    /// </summary>
    public string Ebene1Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene2 Bezeichnung
    /// </summary>
    public string Ebene2Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene2 Bezeichnung2
    /// </summary>
    public string Ebene2Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene2 Bezeichnung3
    /// </summary>
    public string Ebene2Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene3 Bezeichnung
    /// </summary>
    public string Ebene3Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene3 Bezeichnung2
    /// </summary>
    public string Ebene3Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene3 Bezeichnung3
    /// </summary>
    public string Ebene3Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene4 Bezeichnung
    /// </summary>
    public string Ebene4Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene4 Bezeichnung2
    /// </summary>
    public string Ebene4Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene4 Bezeichnung3
    /// </summary>
    public string Ebene4Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene5 Bezeichnung
    /// </summary>
    public string Ebene5Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene5 Bezeichnung2
    /// </summary>
    public string Ebene5Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene5 Bezeichnung3
    /// </summary>
    public string Ebene5Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene6 Bezeichnung
    /// </summary>
    public string Ebene6Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene6 Bezeichnung2
    /// </summary>
    public string Ebene6Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene6 Bezeichnung3
    /// </summary>
    public string Ebene6Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene7 Bezeichnung
    /// </summary>
    public string Ebene7Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene7 Bezeichnung2
    /// </summary>
    public string Ebene7Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene7 Bezeichnung3
    /// </summary>
    public string Ebene7Bez3 { get; set; }
    /// <summary>
    /// Gets or sets the Ebene8 Bezeichnung
    /// </summary>
    public string Ebene8Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene8 Bezeichnung2
    /// </summary>
    public string Ebene8Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene8 Bezeichnung3
    /// </summary>
    public string Ebene8Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene9 Bezeichnung
    /// </summary>
    public string Ebene9Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene9 Bezeichnung2
    /// </summary>
    public string Ebene9Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene9 Bezeichnung3
    /// </summary>
    public string Ebene9Bez3 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene10 Bezeichnung
    /// </summary>
    public string Ebene10Bez1 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene10 Bezeichnung2
    /// </summary>
    public string Ebene10Bez2 { get; set; }

    /// <summary>
    /// Gets or sets the Ebene10 Bezeichnung3
    /// </summary>
    public string Ebene10Bez3 { get; set; }
    /// <summary>
    /// Gets or sets the Zone
    /// </summary>
    public bool Zone { get; set; }

    /// <summary>
    /// Gets or sets the Warengruppe
    /// </summary>
    public bool WarenGruppe { get; set; }

    /// <summary>
    /// Gets or sets the InventarGruppe
    /// </summary>
    public bool InventarGruppe { get; set; }

    /// <summary>
    /// Gets or sets the PreisGruppe
    /// </summary>
    public bool PreisGruppe { get; set; }

    /// <summary>
    /// Gets or sets the PreisListeKunde
    /// </summary>
    public bool PreisListeKunde { get; set; }

    /// <summary>
    /// Gets or sets the PreisListeLieferant
    /// </summary>
    public bool PreisListeLieferant { get; set; }

    /// <summary>
    /// Gets or sets the ProvisionsGrp
    /// </summary>
    public bool ProvisionsGrp { get; set; }

    /// <summary>
    /// Gets or sets the DispositionsGrp
    /// </summary>
    public bool DispositionsGrp { get; set; }

    /// <summary>
    /// Gets or sets the EigenschaftGrp
    /// </summary>
    public bool EigenschaftGrp { get; set; }


    #region IEntityWithRadixInaktivGesperrt

    /// <summary>
    /// Gets or sets the Gesperrt
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    /// <summary>
    /// Gets or sets the Inaktiv
    /// </summary>
    public bool Inaktiv { get; set; }

    #endregion

    #region IEntityWithCreateUpdateModify

    /// <summary>
    /// Gets or sets the CreateDate
    /// </summary>
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Gets or sets the UpdateDate
    /// </summary>
    public DateTime? UpdateDate { get; set; }

    /// <summary>
    /// Gets or sets the ModifyDate
    /// </summary>
    public DateTime? ModifyDate { get; set; }

    #endregion

    #region IEntityWithUpdateCnt

    /// <summary>
    /// Gets or sets the UpdateCnt
    /// </summary>
    public long? UpdateCnt { get; set; }

    #endregion

    #region Zusatzdaten, die unverändert an Client-Server gesendet werden

    /// <summary>
    /// Gets or sets the CreateUser
    /// </summary>
    public string CreateUser { get; set; }

    /// <summary>
    /// Gets or sets the UpdateUser
    /// </summary>
    public string UpdateUser { get; set; }

    /// <summary>
    /// Gets or sets the InternetSuche
    /// </summary>
    public bool InternetSuche { get; set; }

    /// <summary>
    /// Gets or sets the TxtId
    /// </summary>
    public string TxtID { get; set; }

    /// <summary>
    /// Gets or sets the MitarbeiterFunktion
    /// </summary>
    public bool MitarbeiterFunktion { get; set; }

    /// <summary>
    /// Gets or sets the Abteilung
    /// </summary>
    public bool Abteilung { get; set; }

    /// <summary>
    /// Gets or sets the Zertifikat
    /// </summary>
    public bool Zertifikat { get; set; }

    /// <summary>
    /// Gets or sets the Provisionsklasse
    /// </summary>
    public bool Provisionsklasse { get; set; }

    /// <summary>
    /// Gets or sets the Einsatzpauschale
    /// </summary>
    public bool Einsatzpauschale { get; set; }

    /// <summary>
    /// Gets or sets the Farbe
    /// </summary>
    public bool Farbe { get; set; }

    /// <summary>
    /// Gets or sets the Verrechnungsart
    /// </summary>
    public bool Verrechnungsart { get; set; }

    /// <summary>
    /// Gets or sets the KalkGruppe
    /// </summary>
    public bool KalkGruppe { get; set; }

    /// <summary>
    /// Gets or sets the AmortisatiosDaten
    /// </summary>
    public bool AmortisatiosDaten { get; set; }

    /// <summary>
    /// Gets or set the TourenplanKunde
    /// </summary>
    public bool TourenplanKunde { get; set; }

    /// <summary>
    /// Gets or sets the ServiceVertraege
    /// </summary>
    public bool ServiceVertraege { get; set; }

    /// <summary>
    /// Gets or sets the SN
    /// </summary>
    public bool SN { get; set; }

    /// <summary>
    /// Gets or sets the OutlookKategorie
    /// </summary>
    public bool OutlookKategorie { get; set; }

    /// <summary>
    /// Gets or sets the Artikeltyp
    /// </summary>
    public bool Artikeltyp { get; set; }

    /// <summary>
    /// Gets or sets the WartungsTyp
    /// </summary>
    public bool WartungsTyp { get; set; }

    /// <summary>
    /// Gets or sets the Vertrag
    /// </summary>
    public bool Vertrag { get; set; }

    /// <summary>
    /// Gets or sets the Kopieren
    /// </summary>
    public bool Kopieren { get; set; }

    /// <summary>
    /// Gets or sets the QualMerkGrp
    /// </summary>
    public bool QualMerkGrp { get; set; }

    /// <summary>
    /// Gets or sets the Jahreskalender
    /// </summary>
    public bool Jahreskalender { get; set; }

    /// <summary>
    /// Gets or sets the Stichwortparameter
    /// </summary>
    public bool Stichwortparameter { get; set; }

    /// <summary>
    /// Gets or sets the ZugriffslevelKunde
    /// </summary>
    public bool ZugriffslevelKunde { get; set; }

    /// <summary>
    /// Gets or sets the CallsTyp
    /// </summary>
    public bool CallsTyp { get; set; }

    /// <summary>
    /// Gets or sets the Bonuspunkte
    /// </summary>
    public bool Bonuspunkte { get; set; }

    /// <summary>
    /// Gets or sets the Abschlusswahrsch
    /// </summary>
    public bool Abschlusswahrsch { get; set; }

    /// <summary>
    /// Gets or sets the SortimentCluster
    /// </summary>
    public bool SortimentCluster { get; set; }

    /// <summary>
    /// Gets or sets the ServiceKatalog
    /// </summary>
    public bool ServiceKatalog { get; set; }

    /// <summary>
    /// Gets or sets the KennZSla
    /// </summary>
    // ReSharper disable once IdentifierTypo
    public bool KennZSla { get; set; }

    /// <summary>
    /// Gets or sets the InPivotTable
    /// </summary>
    public bool InPivotTable { get; set; }

    /// <summary>
    /// Gets or sets the ZugriffslevelLieferant
    /// </summary>
    public bool ZugriffslevelLieferant { get; set; }
    #endregion
}
