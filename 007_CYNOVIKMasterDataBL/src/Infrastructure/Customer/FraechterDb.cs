/*
 * Defines the entity row for one record of the Fraechter set, carrying FirmaID scoping, audit
 * dates and users, an update counter, the Inaktiv and Gesperrt state and a link to an address row.
 * The implemented interfaces let shared code from the core library treat it like other entities
 * that have those columns.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class FraechterDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID
        {
            get;
            set;
        }
        public string AdrID
        {
            get;
            set;
        }
        public string FirmaID
        {
            get;
            set;
        }
        public string Kode
        {
            get;
            set;
        }
        public string Bemerkung
        {
            get;
            set;
        }
        /// <summary>
        /// This is a nullable date rather than a flag, so null means no date is recorded, while
        /// Inaktiv is kept separately as a plain bool that defaults to false.
        /// </summary>
        public System.Nullable<System.DateTime> Gesperrt
        {
            get;
            set;
        }
        public bool Inaktiv
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> CreateDate
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> UpdateDate
        {
            get;
            set;
        }
        public System.Nullable<System.DateTime> ModifyDate
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a new row starts with null rather than zero until something assigns a
        /// count.
        /// </summary>
        public System.Nullable<long> UpdateCnt
        {
            get;
            set;
        }
        public string CreateUser
        {
            get;
            set;
        }
        public string UpdateUser
        {
            get;
            set;
        }
        public string BenID
        {
            get;
            set;
        }
        public string LiefID
        {
            get;
            set;
        }
        public int TransportAufteilung
        {
            get;
            set;
        }
        public string ArtID
        {
            get;
            set;
        }
        public string TrackingURL
        {
            get;
            set;
        }
        public string BerufsVerzeichnissNummer
        {
            get;
            set;
        }
        public int ZuordnungZone
        {
            get;
            set;
        }
        /// <summary>
        /// Navigation to the related address row; because it is virtual, EF Core lazy-loading
        /// proxies can override it when they are enabled, and otherwise it stays null unless it is
        /// loaded or assigned.
        /// </summary>
        public virtual AdressenDb Adressen
        {
            get;
            set;
        } 
    }
}
