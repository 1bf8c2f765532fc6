/*
 * Represents one row of data linked to a customer, an article and a supplier by string keys,
 * carrying a quantity, a date, two prices and remarks, with audit fields for who created or
 * changed it and when. It has no behaviour of its own; every member is an auto-property that
 * Entity Framework Core reads and writes. The four interfaces from the core library are declared
 * on the class, so it can be passed wherever those interface types are expected.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.MasterData
{
    public class SMVertraegeAktualisierungDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string KunID { get; set; }
        public string ArtID { get; set; }
        public double Menge { get; set; }
        /// <summary>
        /// Datum is a non-nullable DateTime, so a row always has a value; a new instance left unset
        /// holds DateTime.MinValue, not null.
        /// </summary>
        public DateTime Datum { get; set; }
        public string Bemerkung { get; set; }
        public Nullable<DateTime> CreateDate { get; set; }
        public Nullable<DateTime> UpdateDate { get; set; }
        public Nullable<DateTime> ModifyDate { get; set; }
        public Nullable<long> UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public string SMVertrBewID { get; set; }
        public string BemerkungIntern { get; set; }
        public Nullable<DateTime> EinleseZeit { get; set; }
        public bool Verwendet { get; set; }
        public string ServiceKode { get; set; }
        public string LiefID { get; set; }
        /// <summary>
        /// Prices are decimal, so a value such as 19.99 is stored exactly, while Menge is a double
        /// where 0.1 has no exact binary form.
        /// </summary>
        public decimal VKPreisHW { get; set; }
        public decimal EKPreisHW { get; set; }

        /// <summary>
        /// The navigation properties are virtual, so an EF Core lazy-loading proxy can override
        /// them; on a plain new instance they stay null until assigned.
        /// </summary>
        public virtual KundenDb Kunden { get; set; }
        public virtual ArtikelDb Artikel { get; set; }
        public virtual LieferantenDb Lieferanten_LiefID { get; set; }
    }
}
