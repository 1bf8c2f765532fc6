/*
 * Holds one project row as a plain property bag: scalar columns, string keys that name other
 * records, and virtual navigation properties that expose some of those records as objects. There
 * is no logic, so nothing here validates, derives or links values; each stays as assigned by
 * whatever fills the object. Non-nullable strings and navigations are initialized with null!,
 * which only silences the compiler, so a new instance holds null in them until they are assigned
 * or loaded.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class ProjekteDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// ID is a string key, not a number; a new instance has no ID until one is assigned, and
    /// nothing in this class generates one.
    /// </summary>
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    public string Bezeichnung1 { get; set; } = null!;

    public string Bezeichnung2 { get; set; } = null!;

    public string Bezeichnung3 { get; set; } = null!;

    /// <summary>
    /// DatumErstellung is a non-nullable DateTime, so an unset value reads as DateTime.MinValue,
    /// while DatumBeginn and DatumEnde below can be null to mean no date.
    /// </summary>
    public DateTime DatumErstellung { get; set; }

    public DateTime? DatumBeginn { get; set; }

    public DateTime? DatumEnde { get; set; }

    public string ErstellMitArbID { get; set; } = null!;

    public string PvMitArbID { get; set; } = null!;

    public string Vertrid { get; set; } = null!;

    public int ProvisionsListe { get; set; }

    public string KunID { get; set; } = null!;

    public string Liefid { get; set; } = null!;

    public string DokZustandID { get; set; } = null!;

    public bool Erledigt { get; set; }

    public string Bemerkung { get; set; } = null!;

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    /// <summary>
    /// UpdateCnt is nullable, so a new instance starts with no count at all rather than zero, and
    /// nothing in this class increments it.
    /// </summary>
    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; } = null!;

    public string UpdateUser { get; set; } = null!;

    public string ArtID { get; set; } = null!;

    public string ArtSuchText { get; set; } = null!;

    public string ArtEinsatzbereich { get; set; } = null!;

    /// <summary>
    /// ArtPlanMenge is a double and holds binary fractions: 0.1 plus 0.2 gives 0.30000000000000004,
    /// not 0.3, so exact equality tests on such amounts can fail.
    /// </summary>
    public double ArtPlanMenge { get; set; }

    /// <summary>
    /// Typ, Prioritaet and the int EinstAbr settings are plain ints, not enums, so the class
    /// accepts any value and an unset one reads 0.
    /// </summary>
    public int Typ { get; set; }

    public int ZeitErstellung { get; set; }

    public string KunKontaktID { get; set; } = null!;

    public string LiefKontaktID { get; set; } = null!;

    public string EreignisText { get; set; } = null!;

    public string UrsacheText { get; set; } = null!;

    public string AbschlussMitArbID { get; set; } = null!;

    public DateTime? AbschlussDatum { get; set; }

    public int AbschlussZeit { get; set; }

    public string AbschlussText1 { get; set; } = null!;

    public string AbschlussText2 { get; set; } = null!;

    public bool AbschlussPruefung { get; set; }

    public string PrjRegID { get; set; } = null!;

    public string KJahr { get; set; } = null!;

    public long Nummer { get; set; }

    public string NummerZusatz { get; set; } = null!;

    public string KzusAdrID { get; set; } = null!;

    public string LZusAdrID { get; set; } = null!;

    public string DepotID { get; set; } = null!;

    public string IntKode { get; set; } = null!;

    public string KoeID { get; set; } = null!;

    public int Prioritaet { get; set; }

    public DateTime? AbschlussPruefDatum { get; set; }

    public string AbschlussPruefNotiz { get; set; } = null!;

    public string KorrAdrID { get; set; } = null!;

    public string KorrAdrKontaktID { get; set; } = null!;

    public string ArtZieldefinition { get; set; } = null!;

    public string WaehrID { get; set; } = null!;

    /// <summary>
    /// KursDivi and KursMulti are doubles that read 0 when never set, and the class keeps them in
    /// no relation to each other or to WaehrID.
    /// </summary>
    public double KursDivi { get; set; }

    public double KursMulti { get; set; }

    public string HauptWaehrID { get; set; } = null !;

    public string PreisListeKlaID { get; set; } = null!;

    public string PreisSchlID { get; set; } = null!;

    public string MwStID { get; set; } = null!;

    public string CIG { get; set; } = null!;

    public string CUP { get; set; } = null!;

    public string BnkGrpID { get; set; } = null!;

    public bool HauptProvUeberschreiben { get; set; }

    public string Nummerkunde { get; set; } = null!;

    public string RUP { get; set; } = null!;

    public string DEC { get; set; } = null!;

    public string KodeAusschr { get; set; } = null!;

    public bool PspNeuBerechnen { get; set; }

    public DateTime? DatumBerechEffDatenAbrechn { get; set; }

    public string PreisSchlIDMontage { get; set; } = null!;

    public int EinstAbrAbrechnungsart { get; set; }

    public int EinstAbrTransferKalkArt { get; set; }

    public int EinstAbrLimitLevel2Transfer { get; set; }

    public string ZktrID { get; set; } = null!;

    public bool EinstAbrKalkZeilenText { get; set; }

    public string HerstellID { get; set; } = null!;

    public int WrkFlowMitArbZuweisung { get; set; }

    public string MitArbIDWrkFlow { get; set; } = null!;

    public string MitArbIDWrkFlowFilter { get; set; } = null!;

    public string MitArbIDWrkFlowFilterWhere { get; set; } = null!;

    public string EreignisTextLong { get; set; } = null!;

    public string UrsacheTextLong { get; set; } = null!;

    /// <summary>
    /// Navigations are virtual, which lets an Entity Framework Core lazy-loading proxy override
    /// them when that feature is in use; where a type appears twice, a suffix equal to a key
    /// property name, such as ErstellMitArbID, tells the two apart.
    /// </summary>
    public virtual MitarbeiterDb Mitarbeiter_ErstellMitArbID { get; set; } = null!;

    public virtual MitarbeiterDb Mitarbeiter_PvMitArbID { get; set; } = null!;

    public virtual VertreterDb Vertreter_Vertrid { get; set; } = null!;

    /// <summary>
    /// Not every key has a navigation: AbschlussMitArbID, WaehrID and ZktrID, for example, are
    /// strings with no object counterpart here.
    /// </summary>
    public virtual KundenDb Kunden { get; set; } = null!;

    public virtual LieferantenDb Lieferanten { get; set; } = null!;

    public virtual DokumenteZustaendeDb DokumenteZustaende { get; set; } = null!;

    public virtual ArtikelDb Artikel { get; set; } = null!;

    public virtual KontakteDb Kontakte_KunKontaktID { get; set; } = null!;

    public virtual KontakteDb Kontakte_LiefKontaktID { get; set; } = null!;

    public virtual RegisterDb Register_PrjRegID { get; set; } = null!;

    public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; } = null!;

    public virtual LieferantenZusatzAdressenDb LieferantenZusatzAdressen { get; set; } = null!;

    public virtual DepotsDb Depots { get; set; } = null!;

    public virtual KostenebenenDb Kostenebenen { get; set; } = null!;

    public virtual KorrespondenzAdressenDb KorrespondenzAdressen { get; set; } = null!;

    /// <summary>
    /// This is the only navigation in the class declared nullable, so the compiler warns on
    /// dereferencing it unchecked, while the null!-initialized ones raise no warning yet may still
    /// be null.
    /// </summary>
    public virtual KontakteDb? Kontakte_KorrAdrKontaktID { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen_PreisListeKlaID { get; set; } = null!;

    public virtual PreisSchluesselDb PreisSchluessel { get; set; } = null!;

    public virtual MwStKodesDb MwStKodes { get; set; } = null!;

    /// <summary>
    /// This is the second PreisSchluesselDb reference; the unsuffixed PreisSchluessel above is the
    /// other.
    /// </summary>
    public virtual PreisSchluesselDb PreisSchluessel_PreisSchlIDMontage { get; set; } = null!;

    public virtual HerstellerDb Hersteller { get; set; } = null!;
}
