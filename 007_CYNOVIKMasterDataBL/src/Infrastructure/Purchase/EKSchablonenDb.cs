/*
 * Maps a configuration row for purchase documents, referenced by EKRechnungenDb through EKSchabID.
 * It stores three required register IDs, required depot and shipping IDs, pricing and control
 * flags, posting template IDs and descriptive texts. Navigations resolve four RegisterDb links and
 * one optional EKTransportgruendeDb; the many other ID columns stay plain strings with no
 * navigation.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CYNOVIK.MasterData.BL.Infrastructure.Purchase;

public class EKSchablonenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
{
    [Key]
    [StringLength(32)]
    public string ID { get; set; } = null!;
    [StringLength(32)]
    public string? FirmaID { get; set; }
    [StringLength(128)]
    public string? Kode { get; set; }
    public int DokumentArt { get; set; }
    [StringLength(128)]
    public string? Bezeichnung1 { get; set; }
    [StringLength(128)]
    public string? Bezeichnung2 { get; set; }
    [StringLength(128)]
    public string? Bezeichnung3 { get; set; }
    /// <summary>
    /// EKLfsRegID, EKRecRegID and BestRegID are non-nullable, so they map to NOT NULL columns and
    /// each has a required RegisterDb navigation below.
    /// </summary>
    [StringLength(32)]
    public string EKLfsRegID { get; set; } = null!;
    [StringLength(32)]
    public string EKRecRegID { get; set; } = null!;
    [StringLength(32)]
    public string BestRegID { get; set; } = null!;
    [StringLength(32)]
    public string? BuchSchabID { get; set; }
    [StringLength(32)]
    public string? EGBuchSchabID { get; set; }
    [StringLength(32)]
    public string? ZollBuchSchabID { get; set; }
    [StringLength(32)]
    public string? EigenInlandBuchSchabID { get; set; }
    [StringLength(32)]
    public string? EigenAuslandBuchSchabID { get; set; }
    [StringLength(32)]
    public string? EKTransportID { get; set; }
    /// <summary>
    /// These ID columns are non-nullable and map to NOT NULL columns, yet none has a navigation
    /// here. EF Core therefore checks only that a value exists, not that it names an existing row.
    /// </summary>
    [StringLength(32)]
    public string DepotID { get; set; } = null!;
    [StringLength(32)]
    public string GegenDepotID { get; set; } = null!;
    [StringLength(32)]
    public string WerkID { get; set; } = null!;
    [StringLength(32)]
    public string FraID { get; set; } = null!;
    [StringLength(32)]
    public string VersMittelID { get; set; } = null!;
    [StringLength(32)]
    public string VersArtID { get; set; } = null!;
    [StringLength(32)]
    public string LiefBedID { get; set; } = null!;
    public bool AutoKolli { get; set; }
    public bool AutoGewicht { get; set; }
    public bool AutoVolumen { get; set; }
    public bool Gesamtpreis { get; set; }
    public int PreisVorschlag { get; set; }
    public int PreisArt { get; set; }
    /// <summary>
    /// PreisEingabeInkl is an int here but a bool on the purchase line entity, so copying it from
    /// one to the other needs an explicit conversion.
    /// </summary>
    public int PreisEingabeInkl { get; set; }
    [StringLength(32)]
    public string? LiefID { get; set; }
    [StringLength(128)]
    public string? Statuszeile1 { get; set; }
    [StringLength(128)]
    public string? Statuszeile2 { get; set; }
    [StringLength(128)]
    public string? Statuszeile3 { get; set; }
    /// <summary>
    /// ntext maps to SQL Server's legacy text type. SQL Server rejects = comparisons and ORDER BY
    /// on ntext, so queries that filter or sort on Bemerkung will fail there.
    /// </summary>
    [Column(TypeName = "ntext")]
    public string? Bemerkung { get; set; }
    /// <summary>
    /// Gesperrt is a nullable date and Inaktiv a bool; this class stores both without deciding what
    /// either means for the row.
    /// </summary>
    public DateTime? Gesperrt { get; set; }
    public bool Inaktiv { get; set; }
    [StringLength(32)]
    public string? UpdateUser { get; set; }
    [StringLength(32)]
    public string? CreateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public DateTime? ModifyDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? CreateDate { get; set; }
    public bool DefinitiveNummer { get; set; }
    [StringLength(32)]
    public string? SpesenBelegBuchSchabID { get; set; }
    [StringLength(32)]
    public string? MwStID { get; set; }
    public int Kontrolle0Mengen { get; set; }
    /// <summary>
    /// A nullable bool stores three states, so null is kept distinct from false.
    /// </summary>
    public bool? PreisNurMitMenge { get; set; }
    [StringLength(32)]
    public string? EkSchabVK1PreisSchlID { get; set; }
    [StringLength(32)]
    public string? EkSchabVK2PreisSchlID { get; set; }
    public int VKPreisAendern { get; set; }
    [StringLength(32)]
    public string? LGRegID { get; set; }
    public int LeergutFuer { get; set; }
    [StringLength(32)]
    public string? StplID { get; set; }
    [StringLength(32)]
    public string? GegenStplID { get; set; }
    public bool FixerStpl { get; set; }
    public bool FixerGegenStpl { get; set; }
    public int KontrolleKomm { get; set; }
    [StringLength(32)]
    public string? MwStAufschubBuchSchabID { get; set; }
    public bool LeergutJeZeile { get; set; }
    [StringLength(32)]
    public string? EigenIntDienstBuchSchabID { get; set; }
    /// <summary>
    /// PreisVorschlagProz is stored as a string of up to 32 characters, not as a number, so callers
    /// must parse it themselves.
    /// </summary>
    [StringLength(32)]
    public string? PreisVorschlagProz { get; set; }
    public bool Checklisten { get; set; }
    [StringLength(32)]
    public string? ChkID { get; set; }
    public int PrjRecTyp { get; set; }
    [StringLength(32)]
    public string? MwStSplitPaymentBuchSchabID { get; set; }
    [StringLength(64)]
    public string? OutlookAufgabBetref { get; set; }
    [StringLength(255)]
    public string? OutlookAufgabNotiz { get; set; }
    [StringLength(255)]
    public string? PreisVorschlagProzMakro { get; set; }
    [StringLength(50)]
    public string? TipoDocumento { get; set; }
    public int PreisNeuSuche { get; set; }

    /// <summary>
    /// Four navigations target RegisterDb, so each names a distinct InverseProperty.
    /// Register_LGRegID is the only optional one, because LGRegID is nullable.
    /// </summary>
    [ForeignKey("EKLfsRegID")]
    [InverseProperty("EKSchablonen")]
    public virtual RegisterDb Register_EKLfsRegID { get; set; } = null!;

    [ForeignKey("EKRecRegID")]
    [InverseProperty("EKSchablonenEKRecRegID")]
    public virtual RegisterDb Register_EKRecRegID { get; set; } = null!;

    [ForeignKey("BestRegID")]
    [InverseProperty("EKSchablonenBestRegID")]
    public virtual RegisterDb Register_BestRegID { get; set; } = null!;

    [ForeignKey("EKTransportID")]
    [InverseProperty("EKSchablonen")]
    public virtual EKTransportgruendeDb? EKTransportgruende { get; set; }

    [ForeignKey("LGRegID")]
    [InverseProperty("EKSchablonenLGRegID")]
    public virtual RegisterDb? Register_LGRegID { get; set; }
}
