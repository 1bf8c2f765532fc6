/*
 * Entity for one Preise row with no behaviour of its own. It keys a price to Artikel, Lieferanten,
 * Kunden, their Zusatzadressen, Waehrungen, PreisSchluessel and Klassifizierungen rows. It stores
 * DatumVon and DatumBis, AbMenge values, five Prozent and five Rabatt fields, Betrag and
 * Differenz, rounding and exchange factors, Provision fields and forty generic option slots.
 * Several foreign types are referenced more than once, so those navigations carry the key name as
 * a suffix. Nothing in the class computes a price from these values.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData
    using System;

    /// <summary>
    /// DBEntityObject for T_Preise
    /// 
    /// </summary>
    public partial class PreiseDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        /// <summary>
        /// The ID strings are plain keys, and most have a navigation at the end. Where a type
        /// repeats, the navigation is named with the key as suffix, for example Lieferanten_LiefID
        /// and Lieferanten_PreisVonLiefID. AktID, ICPreisID and VArtMassID have no navigation in
        /// this class.
        /// </summary>
        public string ArtID { get; set; }
        public string LiefID { get; set; }
        public string LzusAdrID { get; set; }
        public string KunID { get; set; }
        public string KzusAdrID { get; set; }
        public string WaehrID { get; set; }
        public string PreisSchlID { get; set; }
        public string PreisVonPreisSchlID { get; set; }
        public string PreisVonWaehrID { get; set; }
        public string RabattPreisSchlID { get; set; }
        public string AktID { get; set; }
        public string HauptWaehrID { get; set; }
        public string PreisListeKlaID { get; set; }
        public string PreisGruppeKlaID { get; set; }
        /// <summary>
        /// Ebene, VonPreisEbene, VonArt and RabattPreisEbene are int codes that start at 0 on a new
        /// instance.
        /// </summary>
        public int Ebene { get; set; }
        public double AbMenge { get; set; }
        /// <summary>
        /// DatumVon and DatumBis are non-nullable, so an unset value is DateTime.MinValue, not
        /// null. The class does not check that DatumVon comes before DatumBis.
        /// </summary>
        public DateTime DatumVon { get; set; }
        public DateTime DatumBis { get; set; }
        public int VonPreisEbene { get; set; }
        public int VonArt { get; set; }
        /// <summary>
        /// Prozent1 to Prozent5 and the Rabatt fields are double, while Differenz and Betrag are
        /// decimal. C# has no implicit conversion between the two, so a formula such as Betrag * (1
        /// - (decimal)Rabatt1 / 100) needs the cast. With Betrag 200 and Rabatt1 10 it gives 180.
        /// </summary>
        public double Prozent1 { get; set; }
        public double Prozent2 { get; set; }
        public double Prozent3 { get; set; }
        public double Prozent4 { get; set; }
        public double Prozent5 { get; set; }
        public decimal Differenz { get; set; }
        public decimal Betrag { get; set; }
        public int PreisEinheit { get; set; }
        public double Rundung { get; set; }
        public int Dezimalstellen { get; set; }
        public bool Netto { get; set; }
        public double Rabatt1 { get; set; }
        public double Rabatt2 { get; set; }
        public double Rabatt3 { get; set; }
        public double Rabatt4 { get; set; }
        public double Rabatt5 { get; set; }
        public int RabattPreisEbene { get; set; }
        /// <summary>
        /// KursDivi and KursMulti are doubles that start at 0. Umrechnungskurs further down is a
        /// separate double, and the class does not link it to either of them.
        /// </summary>
        public double KursDivi { get; set; }
        public double KursMulti { get; set; }
        public int SummenFeld { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public Int64? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string MassID { get; set; }
        public bool InklusiveMwSt { get; set; }
        public int HerkunftTyp { get; set; }
        public bool Staffel { get; set; }
        public string VArtMassID { get; set; }
        public decimal VArtikelPreis { get; set; }
        public decimal VUmrechnung { get; set; }
        public double ProvProzentV1 { get; set; }
        public double ProvProzentGV1 { get; set; }
        public double ProvProzentV2 { get; set; }
        public double ProvProzentGV2 { get; set; }
        public decimal ProvisionAbs1 { get; set; }
        public decimal ProvisionAbs2 { get; set; }
        public double VonAbMenge { get; set; }
        public DateTime? RevisionsDatum { get; set; }
        public string Bemerkung { get; set; }
        public string PreisVonLiefID { get; set; }
        public int VonQuelle { get; set; }
        public int Herkunft { get; set; }
        /// <summary>
        /// LiefProvision is the only nullable decimal in the class. Unlike ProvisionAbs1 and
        /// ProvisionAbs2, it can be null and needs a null check or ?? before arithmetic.
        /// LiefProvisionProz beside it is a non-nullable double.
        /// </summary>
        public decimal? LiefProvision { get; set; }
        public string ICPreisID { get; set; }
        public double FaktorEKPreisMontage { get; set; }
        public double Umrechnungskurs { get; set; }
        public double LiefProvisionProz { get; set; }
        /// <summary>
        /// The option slots mirror those of NotizenDb: ten each of bool, decimal, string and
        /// nullable DateTime, starting as false, 0, null and null.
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

        // Navigation properties
        public virtual ArtikelDb Artikel { get; set; }
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
        public virtual LieferantenZusatzAdressenDb LieferantenZusatzAdressen_LzusAdrID { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen { get; set; }
        /// <summary>
        /// Three navigations point at WaehrungenDb, for WaehrID, PreisVonWaehrID and HauptWaehrID,
        /// and three at PreisSchluesselDb, for PreisSchlID, PreisVonPreisSchlID and
        /// RabattPreisSchlID. The unsuffixed Waehrungen and PreisSchluessel match WaehrID and
        /// PreisSchlID by name.
        /// </summary>
        public virtual WaehrungenDb Waehrungen { get; set; }
        public virtual PreisSchluesselDb PreisSchluessel { get; set; }
        public virtual PreisSchluesselDb PreisSchluessel_PreisVonPreisSchlID { get; set; }
        public virtual WaehrungenDb Waehrungen_PreisVonWaehrID { get; set; }
        public virtual PreisSchluesselDb PreisSchluessel_RabattPreisSchlID { get; set; }
        public virtual WaehrungenDb Waehrungen_HauptWaehrID { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen_PreisListeKlaID { get; set; }
        public virtual KlassifizierungenDb Klassifizierungen_PreisGruppeKlaID { get; set; }
        public virtual MasseinheitenDb Masseinheiten { get; set; }
        public virtual LieferantenDb Lieferanten_PreisVonLiefID { get; set; }
    }
    #endregion
}
