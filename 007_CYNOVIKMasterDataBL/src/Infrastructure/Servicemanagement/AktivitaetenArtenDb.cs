/*
 * Describes one activity type: a code, three Bezeichnung labels and three short labels, a sort
 * order, colours, an optional icon and billing options. Several state ids each have their own
 * SMZustaendeDb navigation. Beyond the interfaces it declares, the class only holds values, so it
 * enforces no relation between its flags and the ids they depend on.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class AktivitaetenArtenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID,
    IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    public string Kode { get; set; }

    /// <summary>
    /// The three Bezeichnung slots are independent of KurzBezeich1 to KurzBezeich3, and none is
    /// filled from another.
    /// </summary>
    public string Bezeichnung1 { get; set; }

    public string Bezeichnung2 { get; set; }

    public string Bezeichnung3 { get; set; }

    public int EingabeArt { get; set; }

    /// <summary>
    /// Folge is a non-nullable int, so an unset row sorts with the value 0.
    /// </summary>
    public int Folge { get; set; }

    /// <summary>
    /// Farbe and OutlookKatFarbe are plain ints, and no colour format is checked here.
    /// </summary>
    public int Farbe { get; set; }

    public string PriorID { get; set; }

    public string SMZustandID { get; set; }

    public string SMFakArtID { get; set; }

    public string Bemerkung { get; set; }

    /// <summary>
    /// Gesperrt is a nullable date, while Inaktiv is a separate bool, so the two states are stored
    /// apart.
    /// </summary>
    public DateTime? Gesperrt { get; set; }

    public bool Inaktiv { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    /// <summary>
    /// Icon holds raw bytes and is null when no icon was assigned.
    /// </summary>
    public byte[] Icon { get; set; }

    public string ErledigtAktSMZustandID { get; set; }

    public string ErledigtTckSMZustandID { get; set; }

    public string Barcode { get; set; }

    public string TckSMFakArtID { get; set; }

    public string OutlookKatTxt { get; set; }

    public int OutlookKatFarbe { get; set; }

    public string AktSMZustandID { get; set; }

    public bool Statistik { get; set; }

    public bool AufstStdPaketNurSumme { get; set; }

    /// <summary>
    /// Setting BeiFaktZusammenfassen does not require ArtIDBeiFaktZusammenfassen to be filled,
    /// because no check links the two here.
    /// </summary>
    public bool BeiFaktZusammenfassen { get; set; }

    public string ArtIDBeiFaktZusammenfassen { get; set; }

    public string KurzBezeich1 { get; set; }

    public string KurzBezeich2 { get; set; }

    public string KurzBezeich3 { get; set; }

    public bool ZustandNurbeiNeuanlage { get; set; }

    public virtual PrioritaetenDb Prioritaeten { get; set; }

    public virtual SMZustaendeDb SMZustaende { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten { get; set; }

    /// <summary>
    /// SMZustandID, ErledigtAktSMZustandID, ErledigtTckSMZustandID and AktSMZustandID each reach
    /// SMZustaendeDb through their own navigation, and the suffix names the key each one uses.
    /// </summary>
    public virtual SMZustaendeDb SMZustaende_ErledigtAktSMZustandID { get; set; }

    public virtual SMZustaendeDb SMZustaende_ErledigtTckSMZustandID { get; set; }

    public virtual SMFakturierArtenDb SMFakturierArten_TckSMFakArtID { get; set; }

    public virtual SMZustaendeDb SMZustaende_AktSMZustandID { get; set; }

    public virtual ArtikelDb Artikel_ArtIDBeiFaktZusammenfassen { get; set; }
}
