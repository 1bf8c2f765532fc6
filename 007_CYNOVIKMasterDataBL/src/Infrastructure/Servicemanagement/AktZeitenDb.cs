/*
 * Stores one time entry for an activity: who worked, the date, a free ZeitRaum text and the Dauer,
 * plus three charge groups named Pauschale, KM and FahrtZeit. Each group has an article id, a MwSt
 * id, OW/HW amounts, EK amounts and five discount slots, and a further EP group adds its own
 * amounts and a classification. All members are auto-properties, so totals, discounts and
 * durations are never computed or validated here. Navigations reach the activity, the employee,
 * three articles (one per charge group), a contract and a classification.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class AktZeitenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string AktID { get; set; }

    public string MitarbID { get; set; }

    public DateTime? Datum { get; set; }

    /// <summary>
    /// ZeitRaum is a free string that is not parsed here, and it is stored separately from Dauer.
    /// </summary>
    public string ZeitRaum { get; set; }

    public double Dauer { get; set; }

    public string EPPauschaleArtID { get; set; }

    public decimal PauschaleBetragOW { get; set; }

    public decimal PauschaleBetragHW { get; set; }

    public string EPKMArtID { get; set; }

    /// <summary>
    /// KMAnzahl is a whole-number int, while Dauer and FahrtZeit are doubles that can hold
    /// fractions.
    /// </summary>
    public int KMAnzahl { get; set; }

    public decimal KMBetragOW { get; set; }

    public decimal KMBetragHW { get; set; }

    public string EPFahrtZeitArtID { get; set; }

    public double FahrtZeit { get; set; }

    /// <summary>
    /// The OW counterpart of this amount, FahrtZeitBetragOW, is declared further down, after the
    /// audit columns.
    /// </summary>
    public decimal FahrtZeitBetragHW { get; set; }

    public int EPWarenrabatt { get; set; }

    public decimal StatistikFaktor { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public decimal FahrtZeitBetragOW { get; set; }

    public string SMVertrID { get; set; }

    public string EPPauschaleMwStID { get; set; }

    public string EPKMMwStID { get; set; }

    public string EPFahrtZeitMwStID { get; set; }

    public decimal EPBetragOW { get; set; }

    public decimal EPBetragHW { get; set; }

    public string EPKlaID { get; set; }

    /// <summary>
    /// Gestartet defaults to false on a new instance.
    /// </summary>
    public bool Gestartet { get; set; }

    public bool TckZeitenFakturieren { get; set; }

    public decimal PauschaleBetragEKOW { get; set; }

    public decimal PauschaleBetragEKHW { get; set; }

    /// <summary>
    /// Each charge group has five double discount slots with no bounds, and nothing in this class
    /// applies them to the amounts.
    /// </summary>
    public double PauschaleRabatt1 { get; set; }

    public double PauschaleRabatt2 { get; set; }

    public double PauschaleRabatt3 { get; set; }

    public double PauschaleRabatt4 { get; set; }

    public double PauschaleRabatt5 { get; set; }

    public decimal KMBetragEKOW { get; set; }

    public decimal KMBetragEKHW { get; set; }

    public double KMRabatt1 { get; set; }

    public double KMRabatt2 { get; set; }

    public double KMRabatt3 { get; set; }

    public double KMRabatt4 { get; set; }

    public double KMRabatt5 { get; set; }

    public decimal FahrtZeitBetragEKOW { get; set; }

    public decimal FahrtZeitBetragEKHW { get; set; }

    public double FahrtZeitRabatt1 { get; set; }

    public double FahrtZeitRabatt2 { get; set; }

    public double FahrtZeitRabatt3 { get; set; }

    public double FahrtZeitRabatt4 { get; set; }

    public double FahrtZeitRabatt5 { get; set; }

    public decimal EPBetragEKOW { get; set; }

    public decimal EPBetragEKHW { get; set; }

    public bool EPFakturieren { get; set; }

    public string TechnischenText { get; set; }

    public string KundenText { get; set; }

    /// <summary>
    /// EPZeitVonStundenpaket is a double stored as given and is not computed from Dauer.
    /// </summary>
    public double EPZeitVonStundenpaket { get; set; }

    public bool ZeitIntervBerech { get; set; }

    public virtual AktivitaetenDb Aktivitaeten { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_MitarbID { get; set; }

    /// <summary>
    /// Three navigations target ArtikelDb, and each one's suffix names the article id it is paired
    /// with.
    /// </summary>
    public virtual ArtikelDb Artikel_EPPauschaleArtID { get; set; }

    public virtual ArtikelDb Artikel_EPKMArtID { get; set; }

    public virtual ArtikelDb Artikel_EPFahrtZeitArtID { get; set; }

    public virtual SMVertraegeDb SMVertraege { get; set; }

    /// <summary>
    /// The suffix pairs this navigation with EPKlaID.
    /// </summary>
    public virtual KlassifizierungenDb Klassifizierungen_EPKlaID { get; set; }
}
