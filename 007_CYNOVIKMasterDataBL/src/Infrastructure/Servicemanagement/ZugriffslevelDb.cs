/*
 * Record that ties the int ZLZugriffslevel and an int Art to any mix of team, employee,
 * classification, customer, BenID, BenGrpID, KzdgrpID and supplier keys, followed by generic
 * option slots: ten each of bool, decimal, string and nullable DateTime. It holds data only. Six
 * virtual navigations expose the team, the employee, two classifications, the customer and the
 * KzdgrpID group, while BenID, BenGrpID and LiefID have no navigation here.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;

public class ZugriffslevelDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
{
    public string ID { get; set; }

    public string FirmaID { get; set; }

    /// <summary>
    /// Each scope key is an independent string, and the class requires none of them to be set, so
    /// the code that writes a row decides which ones are filled.
    /// </summary>
    public string TeamID { get; set; }

    public string MitarbID { get; set; }

    public string KlaID { get; set; }

    public string KunID { get; set; }

    public int ZLZugriffslevel { get; set; }

    public DateTime? CreateDate { get; set; }

    public DateTime? UpdateDate { get; set; }

    public DateTime? ModifyDate { get; set; }

    public long? UpdateCnt { get; set; }

    public string CreateUser { get; set; }

    public string UpdateUser { get; set; }

    public int Art { get; set; }

    public string BenID { get; set; }

    public string BenGrpID { get; set; }

    public string KzdgrpID { get; set; }

    /// <summary>
    /// The option slots have no fixed meaning in this class. Bool and decimal slots default to
    /// false and 0, while string and DatumOption slots start as null, so an unset value looks
    /// different depending on the kind of slot.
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

    public string StrOption1 { get; set; }

    public string StrOption2 { get; set; }

    public string StrOption3 { get; set; }

    public string StrOption4 { get; set; }

    public string StrOption5 { get; set; }

    public string StrOption6 { get; set; }

    public string StrOption7 { get; set; }

    public string StrOption8 { get; set; }

    public string StrOption9 { get; set; }

    public string StrOption10 { get; set; }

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

    public string LiefID { get; set; }

    public string KlaIDLieferant { get; set; }

    public virtual TeamsDb Teams { get; set; }

    public virtual MitarbeiterDb Mitarbeiter_MitarbID { get; set; }

    public virtual KlassifizierungenDb Klassifizierungen { get; set; }

    public virtual KundenDb Kunden { get; set; }

    public virtual KundenZugriffsdatenGruppenDb KundenZugriffsdatenGruppen_KzdgrpID { get; set; }

    /// <summary>
    /// Second KlassifizierungenDb navigation beside Klassifizierungen; its suffix matches
    /// KlaIDLieferant, and with two navigations to one type, convention alone cannot pair each one
    /// with its key.
    /// </summary>
    public virtual KlassifizierungenDb Klassifizierungen_KlaIDLieferant { get; set; }
}
