/*
 * Represents the header of a special-price agreement: its register, a year string with a numeric
 * number and suffix, an optional validity range, the supplier and several customer roles, pricing
 * and billing settings, and a company group. Lines in SonderpreiseBewegungenDb point to it by key.
 * It is a plain set of auto-properties with audit and update-count fields for Entity Framework
 * Core.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class SonderpreiseDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string SonderprRegID { get; set; }
        /// <summary>
        /// The number is split into a string KJahr, a long Nummer and a string NummerZusatz, stored
        /// as three separate columns.
        /// </summary>
        public string KJahr { get; set; }
        public long Nummer { get; set; }
        public string NummerZusatz { get; set; }
        /// <summary>
        /// Datum, Gueltigvon and Gueltigbis are all nullable; a null bound leaves that side of the
        /// range open, and nothing here checks that von is not after bis.
        /// </summary>
        public Nullable<DateTime> Datum { get; set; }
        public Nullable<DateTime> Gueltigvon { get; set; }
        public Nullable<DateTime> Gueltigbis { get; set; }
        public string LiefID { get; set; }
        public string KunID { get; set; }
        /// <summary>
        /// Verrechnungsart is an int, 0 when unset.
        /// </summary>
        public int Verrechnungsart { get; set; }
        public string KunIDFuerRechnung { get; set; }
        public string Grund { get; set; }
        /// <summary>
        /// KunID, KunIDFuerRechnung and KundIDMeldungLieferant are three customer keys, each with
        /// its own KundenDb navigation.
        /// </summary>
        public string KundIDMeldungLieferant { get; set; }
        /// <summary>
        /// RueckVergKunnummer is a free string with no navigation property.
        /// </summary>
        public string RueckVergKunnummer { get; set; }
        public string PreisschlID { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string KZusAdrID { get; set; }
        public string VertragNrLief { get; set; }
        /// <summary>
        /// ArtIDVerrechnung is an article key with its own navigation; NurArtVerrechnung is a
        /// separate bool set independently of it.
        /// </summary>
        public string ArtIDVerrechnung { get; set; }
        public bool NurArtVerrechnung { get; set; }
        public string FirmenGrpID { get; set; }

        /// <summary>
        /// Virtual navigations for lazy-loading proxies; the suffix on each names the key property
        /// it belongs to, which keeps the three KundenDb navigations distinct.
        /// </summary>
        public virtual RegisterDb Register_SonderprRegID { get; set; }
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
        public virtual KundenDb Kunden { get; set; }
        public virtual KundenDb Kunden_KunIDFuerRechnung { get; set; }
        public virtual KundenDb Kunden_KundIDMeldungLieferant { get; set; }
        public virtual PreisSchluesselDb PreisSchluessel_PreisschlID { get; set; }
        public virtual KundenZusatzAdressenDb KundenZusatzAdressen_KZusAdrID { get; set; }
        public virtual ArtikelDb Artikel_ArtIDVerrechnung { get; set; }
        public virtual FirmenGruppenDb FirmenGruppen { get; set; }
    }
}
