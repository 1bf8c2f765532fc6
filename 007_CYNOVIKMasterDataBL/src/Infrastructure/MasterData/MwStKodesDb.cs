/*
 * Entity for one MwStKodes row with no behaviour of its own. Besides the Kode, Bezeichnung texts
 * and audit columns, it carries numeric settings as int, percentages as double, flags as bool, and
 * seventeen account key strings, each matched by a KontenDb navigation. Unlike the other entities
 * here that carry Gesperrt and Inaktiv, it does not list IEntityWithRadixInaktivGesperrt, and its
 * Inaktiv is a nullable bool. The two collections at the end are kept out of the mapped model.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    #region MasterData

    /// <summary>
    /// DBEntityObject for T_MwStKodes
    /// 
    /// </summary>
    public partial class MwStKodesDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        public int Behandlung { get; set; }
        public int Gruppe { get; set; }
        /// <summary>
        /// Prozent and NichtAbsetzbar are double, so combining them with decimal amounts needs an
        /// explicit cast in C#, for example (decimal)Prozent. A new instance starts both at 0.
        /// </summary>
        public double Prozent { get; set; }
        public double NichtAbsetzbar { get; set; }
        public bool InVerkauf { get; set; }
        public bool InEinkauf { get; set; }
        public bool InTageseinnahmen { get; set; }
        public bool Stempelmarke { get; set; }
        public bool Plafond { get; set; }
        public string Kassengruppe { get; set; }
        public DateTime? Gesperrt { get; set; }
        /// <summary>
        /// Inaktiv is bool? here rather than bool as in the other entities that have it, so it has
        /// three states. A test such as Inaktiv == true treats null like false, whereas reading
        /// Inaktiv.Value on null throws InvalidOperationException.
        /// </summary>
        public bool? Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public Int64? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public bool PlafondVerkauf { get; set; }
        public string ExternKey { get; set; }
        /// <summary>
        /// Several int settings come in pairs: a plain name and the same name with a Verkauf
        /// suffix, such as KunLiefListe and KunLiefListeVerkauf. A new instance starts every int at
        /// 0, and the class does not keep a pair in step.
        /// </summary>
        public int KunLiefListe { get; set; }
        public int EKFormularStelle { get; set; }
        /// <summary>
        /// Each string property ending in KontoID, from here to StempelSpesenEKKontoID, has a
        /// KontenDb navigation named Konten_ plus that property's name. The suffix is what keeps
        /// the seventeen references to the same type apart.
        /// </summary>
        public string MwStEKKontoID { get; set; }
        public int VKFormularStelle { get; set; }
        public string MwStVKKontoID { get; set; }
        public string AufwandsKontoID { get; set; }
        public string ErloesKontoID { get; set; }
        public int EKSteuerSchl { get; set; }
        public int VKSteuerSchl { get; set; }
        public string SkontoEKKontoID { get; set; }
        public string SkontoVKKontoID { get; set; }
        public bool OhneGrundlage { get; set; }
        public int ZMMeldung { get; set; }
        public bool NichtAbsetzbarVK { get; set; }
        /// <summary>
        /// Landwirtschaft is a bool and LandwKompSatz a double beside it; nothing in the class ties
        /// one to the other.
        /// </summary>
        public bool Landwirtschaft { get; set; }
        public double LandwKompSatz { get; set; }
        /// <summary>
        /// Art74terTyp is an int and Art74terProzent a double, and both start at 0 on a new
        /// instance.
        /// </summary>
        public int Art74terTyp { get; set; }
        public double Art74terProzent { get; set; }
        public string ZeilenSkontoVKKontoID { get; set; }
        public string LieferSpesenVKKontoID { get; set; }
        public string VerpackSpesenVKKontoID { get; set; }
        public string BankSpesenVKKontoID { get; set; }
        public string StempelSpesenVKKontoID { get; set; }
        public string LeergutKautionenVKKontoID { get; set; }
        public string ZeilenSkontoEKKontoID { get; set; }
        public string LieferSpesenEKKontoID { get; set; }
        public string VerpackSpesenEKKontoID { get; set; }
        public string BankSpesenEKKontoID { get; set; }
        public string StempelSpesenEKKontoID { get; set; }
        public string Natura { get; set; }
        public int ArtErklaerung { get; set; }
        public int MeldPeriodAbschr { get; set; }
        public string AswCodIVA { get; set; }
        public string AswFiscalTreatment { get; set; }
        public int KunLiefListeVerkauf { get; set; }
        public int PeriodAbschl { get; set; }
        public int PeriodAbschlVerkauf { get; set; }
        public int MeldPeriodAbschrVerkauf { get; set; }
        public int JaehrlMitteil { get; set; }
        public int JaehrlMitteilVerkauf { get; set; }
        public int ErklUebersicht { get; set; }
        public int ErklUebersichtVerkauf { get; set; }
        public int MeldEkVkStPar { get; set; }
        public int MeldEkVkStParVerkauf { get; set; }
        public int PeriodMitteilRechn { get; set; }
        public int PeriodMitteilRechnVerkauf { get; set; }
        /// <summary>
        /// XRecVatCategoryCode is a plain string with no navigation, so nothing in this class
        /// checks its value against a list.
        /// </summary>
        public string XRecVatCategoryCode { get; set; }

        // Navigation properties
        public virtual KontenDb Konten_MwStEKKontoID { get; set; }
        public virtual KontenDb Konten_MwStVKKontoID { get; set; }
        public virtual KontenDb Konten_AufwandsKontoID { get; set; }
        public virtual KontenDb Konten_ErloesKontoID { get; set; }
        public virtual KontenDb Konten_SkontoEKKontoID { get; set; }
        public virtual KontenDb Konten_SkontoVKKontoID { get; set; }
        public virtual KontenDb Konten_ZeilenSkontoVKKontoID { get; set; }
        public virtual KontenDb Konten_LieferSpesenVKKontoID { get; set; }
        public virtual KontenDb Konten_VerpackSpesenVKKontoID { get; set; }
        public virtual KontenDb Konten_BankSpesenVKKontoID { get; set; }
        public virtual KontenDb Konten_StempelSpesenVKKontoID { get; set; }
        public virtual KontenDb Konten_LeergutKautionenVKKontoID { get; set; }
        public virtual KontenDb Konten_ZeilenSkontoEKKontoID { get; set; }
        public virtual KontenDb Konten_LieferSpesenEKKontoID { get; set; }
        public virtual KontenDb Konten_VerpackSpesenEKKontoID { get; set; }
        public virtual KontenDb Konten_BankSpesenEKKontoID { get; set; }
        public virtual KontenDb Konten_StempelSpesenEKKontoID { get; set; }

        // Inverse sides named by [InverseProperty] on the dependent entities. The configurations map
        // these relations with WithMany() and no collection, so they stay out of the model.
        [NotMapped] public virtual ICollection<LieferantenDb> Lieferanten { get; set; }
        [NotMapped] public virtual ICollection<LieferantenZusatzAdressenDb> LieferantenZusatzAdressen { get; set; }
    }

    #endregion
}
