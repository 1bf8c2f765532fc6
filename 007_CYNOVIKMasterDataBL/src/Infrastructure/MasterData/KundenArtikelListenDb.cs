/*
 * Holds one row that links to a KundenDb, an ArtikelDb and a MasseinheitenDb. The row has required
 * ID, Bezeichnung and KunID strings, an int Typ and Position, a double Menge, optional note and
 * text fields, and audit fields. It also has ten each of bool, decimal, string and date option
 * slots. The class has no logic, and nothing in it keeps a string key and a navigation in step.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class KundenArtikelListenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    /// <summary>
    /// Non-nullable but initialised with null!, so a new instance holds null here until something
    /// assigns it. The same holds for Bezeichnung and KunID.
    /// </summary>
    public string ID { get; set; } = null!;
    public string? FirmaID { get; set; }
    public string Bezeichnung { get; set; } = null!;
    public int Typ { get; set; }
    public string? ArtID { get; set; }
    public string KunID { get; set; } = null!;
    public int Position { get; set; }
    /// <summary>
    /// This is a double, unlike the decimal NumOption fields. It is binary floating point, so a
    /// quantity such as 0.1 is stored approximately, and 0.1 + 0.2 reads back as
    /// 0.30000000000000004.
    /// </summary>
    public double Menge { get; set; }
    public string? MassID { get; set; }
    public string? Notiz { get; set; }
    public string? ZeilenText { get; set; }
    /// <summary>
    /// Stored separately from ZeilenText, and nothing here derives one from the other. An update to
    /// ZeilenText leaves this value as it was unless it is assigned too.
    /// </summary>
    public string? ZeilenTextNoHTML { get; set; }
    public DateTime? CreateDate { get; set; }
    public DateTime? UpdateDate { get; set; }
    public string? CreateUser { get; set; }
    public DateTime? ModifyDate { get; set; }
    public string? UpdateUser { get; set; }
    public long? UpdateCnt { get; set; }
    public string? HstArtID { get; set; }
    public string? BenID { get; set; }
    public string? KundeNotiz { get; set; }
    public string? KundeNotizBenID { get; set; }
    public DateTime? KundeNotizDatum { get; set; }
    /// <summary>
    /// The option slots take the default for their type on a new instance. Option1 to Option10
    /// start false and NumOption1 to NumOption10 start at 0, while the StrOption and DatumOption
    /// slots start null.
    /// </summary>
    public bool Option1 { get; set; }
    public bool Option2 { get; set; }
    public bool Option3 { get; set; }
    public bool Option4 { get; set; }
    public bool Option5 { get; set; }
    public bool Option6 { get; set; }
    public bool Option7 { get; set; }
    public bool Option8 { get; set; }
    public bool Option9 { get; set; }
    public bool Option10 { get; set; }
    public decimal NumOption1 { get; set; }
    public decimal NumOption2 { get; set; }
    public decimal NumOption3 { get; set; }
    public decimal NumOption4 { get; set; }
    public decimal NumOption5 { get; set; }
    public decimal NumOption6 { get; set; }
    public decimal NumOption7 { get; set; }
    public decimal NumOption8 { get; set; }
    public decimal NumOption9 { get; set; }
    public decimal NumOption10 { get; set; }
    public string? StrOption1 { get; set; }
    public string? StrOption2 { get; set; }
    public string? StrOption3 { get; set; }
    public string? StrOption4 { get; set; }
    public string? StrOption5 { get; set; }
    public string? StrOption6 { get; set; }
    public string? StrOption7 { get; set; }
    public string? StrOption8 { get; set; }
    public string? StrOption9 { get; set; }
    public string? StrOption10 { get; set; }
    public DateTime? DatumOption1 { get; set; }
    public DateTime? DatumOption2 { get; set; }
    public DateTime? DatumOption3 { get; set; }
    public DateTime? DatumOption4 { get; set; }
    public DateTime? DatumOption5 { get; set; }
    public DateTime? DatumOption6 { get; set; }
    public DateTime? DatumOption7 { get; set; }
    public DateTime? DatumOption8 { get; set; }
    public DateTime? DatumOption9 { get; set; }
    public DateTime? DatumOption10 { get; set; }
    public virtual ArtikelDb? Artikel { get; set; }
    /// <summary>
    /// Nullable even though KunID is not. Like Artikel and Masseinheiten, it stays null until it is
    /// set or loaded, whatever the string keys hold.
    /// </summary>
    public virtual KundenDb? Kunden { get; set; }
    public virtual MasseinheitenDb? Masseinheiten { get; set; }
}
