/*
 * Holds one note row that refers to a ProjekteDb through PrjID and the Projekte navigation, with
 * Datum, Betreff, Text, status fields and forty generic option slots. It has no behaviour: values
 * stay as assigned, and null! leaves strings and navigations null on a new instance.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData;

public class ProjekteNotizenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; } = null!;

    public string FirmaID { get; set; } = null!;

    public string PrjID { get; set; } = null!;

    public string MitArbID { get; set; } = null!;

    public DateTime Datum { get; set; }

    public string Betreff { get; set; } = null!;

    public string Text { get; set; } = null!;

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; } = null!;

    public string UpdateUser { get; set; } = null!;

    public DateTime? Termin { get; set; }

    /// <summary>
    /// OK and ErledigtAm are independent: setting one leaves the other as it was, and OK defaults
    /// to false while ErledigtAm defaults to null.
    /// </summary>
    public bool OK { get; set; }

    public string Ntzgrpid { get; set; } = null!;

    public DateTime? ErledigtAm { get; set; }

    public string KontaktID { get; set; } = null!;

    /// <summary>
    /// PSPDetID is a plain string; the only navigations in the class are the four at the end, of
    /// types ProjekteDb, MitarbeiterDb, NotizenGruppenDb and KontakteDb.
    /// </summary>
    public string PSPDetID { get; set; } = null!;

    /// <summary>
    /// Option1 to Option10 are slots with no meaning fixed in this class; each defaults to false.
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

    /// <summary>
    /// NumOption values are decimal, not double as in ProjekteDb, so 0.1 plus 0.2 is exactly 0.3
    /// here; unset they read 0.
    /// </summary>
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

    public string StrOption1 { get; set; } = null!;

    public string StrOption2 { get; set; } = null!;

    public string StrOption3 { get; set; } = null!;

    public string StrOption4 { get; set; } = null!;

    public string StrOption5 { get; set; } = null!;

    public string StrOption6 { get; set; } = null!;

    public string StrOption7 { get; set; } = null!;

    public string StrOption8 { get; set; } = null!;

    public string StrOption9 { get; set; } = null!;

    public string StrOption10 { get; set; } = null!;

    /// <summary>
    /// DatumOption slots are nullable, so an unused slot reads null rather than DateTime.MinValue.
    /// </summary>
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

    /// <summary>
    /// Each related entity type appears once, so these navigations carry no key-name suffix.
    /// </summary>
    public virtual ProjekteDb Projekte { get; set; } = null!;

    public virtual MitarbeiterDb Mitarbeiter { get; set; } = null!;

    public virtual NotizenGruppenDb NotizenGruppen { get; set; } = null!;

    public virtual KontakteDb Kontakte { get; set; } = null!;
}
