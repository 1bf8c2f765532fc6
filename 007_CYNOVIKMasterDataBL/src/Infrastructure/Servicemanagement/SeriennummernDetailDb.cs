/*
 * Holds one row's values as auto-properties with no logic, plus navigations to SeriennummernDb,
 * ArtikelDb, MasseinheitenDb, AktErsatzteileDb and SMVertraegeDb. Two navigations point at
 * SeriennummernDb: a plain one and one suffixed _SNDetSNID, matching the two strings Snid and
 * SNDetSNID. Besides the interfaces SeriennummernDb has, this class also implements
 * IEntityWithFirmaID.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class SeriennummernDetailDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;
    public string FirmaID { get; set; } = null!;
    public string Snid { get; set; } = null!;
    public string ArtID { get; set; } = null!;
    public string SNDetSNID { get; set; } = null!;
    public string SNBewID { get; set; } = null!;
    /// <summary>
    /// EinbauDatum is a non-nullable DateTime, so an unset instance holds DateTime.MinValue rather
    /// than null. AusbauDatum, by contrast, stays null until set.
    /// </summary>
    public DateTime EinbauDatum { get; set; }
    public DateTime? AusbauDatum { get; set; }
    public string MassID { get; set; } = null!;
    public double Menge { get; set; }
    public string Bemerkung { get; set; } = null!;
    public bool Statistik { get; set; }
    public DateTime? UpdateDate { get; set; }
    public DateTime? ModifyDate { get; set; }
    public long? UpdateCnt { get; set; }
    public string CreateUser { get; set; } = null!;
    public string UpdateUser { get; set; } = null!;
    public int ArtikelTyp { get; set; }
    public DateTime? CreateDate { get; set; }
    public string AktErsatzID { get; set; } = null!;
    public decimal GesamtBetragVKHW { get; set; }
    public decimal GesamtBetragEKHW { get; set; }
    /// <summary>
    /// Options 1–3 come as parallel sets: bool Option, double NumOption, DateTime? DatOption and
    /// string StrOption. Option4 and Option5 follow the same pattern further down.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public double NumOption1 { get; set; }
    public double NumOption2 { get; set; }
    public double NumOption3 { get; set; }
    public DateTime? DatOption1 { get; set; }
    public DateTime? DatOption2 { get; set; }
    public DateTime? DatOption3 { get; set; }
    public string StrOption1 { get; set; } = null!;
    public string StrOption2 { get; set; } = null!;
    public string StrOption3 { get; set; } = null!;
    public bool Eingebaut { get; set; }
    public bool Inaktiv { get; set; }
    public string InaktivBemerkung { get; set; } = null!;
    public double MengeEingebaut { get; set; }
    public string EKLfsStuID { get; set; } = null!;
    public string EKRecStuID { get; set; } = null!;
    public int Herkunft { get; set; }
    public string HerkunftID { get; set; } = null!;
    /// <summary>
    /// Each KostenTag decimal has its own nullable From/To pair, except SMVertrGeraetKostenTag and
    /// SMVertrZubehKostenTag, which share SMVertrGZKostenFrom/To.
    /// </summary>
    public decimal SMVertrGeraetKostenTag { get; set; }
    public decimal SMVertrZubehKostenTag { get; set; }
    public DateTime? SMVertrGZKostenFrom { get; set; }
    public DateTime? SMVertrGZKostenTo { get; set; }
    public decimal SNErsVerbrKostenTag { get; set; }
    public DateTime? SNErsVerbrKostenFrom { get; set; }
    public DateTime? SNErsVerbrKostenTo { get; set; }
    public decimal SMVertrErsVerbrKostenTag { get; set; }
    public DateTime? SMVertrErsVerbrKostenFrom { get; set; }
    public DateTime? SMVertrErsVerbrKostenTo { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public double NumOption4 { get; set; }
    public double NumOption5 { get; set; }
    public DateTime? DatOption4 { get; set; }
    public DateTime? DatOption5 { get; set; }
    public string StrOption4 { get; set; } = null!;
    public string StrOption5 { get; set; } = null!;
    public string SMVertrID { get; set; } = null!;
    public int Vertragsherkunft { get; set; }
	// Navigation properties
	public virtual SeriennummernDb Seriennummern { get; set; } = null!;
    public virtual ArtikelDb Artikel { get; set; } = null!;
    /// <summary>
    /// Only this SeriennummernDb navigation and SMVertraege are declared nullable, so the compiler
    /// flags unchecked use of them. The others rely on null! and can still be null at runtime.
    /// </summary>
    public virtual SeriennummernDb? Seriennummern_SNDetSNID { get; set; }
    public virtual MasseinheitenDb Masseinheiten { get; set; } = null!;
    public virtual AktErsatzteileDb AktErsatzteile { get; set; } = null!;
    public virtual SMVertraegeDb? SMVertraege { get; set; }
}
