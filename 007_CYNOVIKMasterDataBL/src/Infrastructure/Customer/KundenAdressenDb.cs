/*
 * Defines the link row joining a KundenDb record to an AdressenDb record, with string keys and a
 * navigation property for each; unlike the other entities it has no audit or update-counter
 * columns.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class KundenAdressenDb : IEntityWithFirmaID, IEntityWithID
    {
        public string ID
        {
            get;
            set;
        }
        public string FirmaID
        {
            get;
            set;
        }
        public string KunID
        {
            get;
            set;
        }
        public string AdrID
        {
            get;
            set;
        }
        /// <summary>
        /// Non-nullable, so an unset value is DateTime.MinValue.
        /// </summary>
        public DateTime GueltigBis
        {
            get;
            set;
        }
        public string ImportID
        {
            get;
            set;
        }

        public virtual KundenDb Kunden
        {
            get;
            set;
        }

        public virtual AdressenDb Adressen
        {
            get;
            set;
        }
    }
}
