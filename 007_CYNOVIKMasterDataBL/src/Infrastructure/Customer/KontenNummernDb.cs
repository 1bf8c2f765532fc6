/*
 * Defines the entity row for one record of the KontenNummern set, scoped by FirmaID and carrying
 * audit dates, users and an update counter. It has no navigation properties, so related rows must
 * be queried separately through the string IDs it holds.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class KontenNummernDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID
        {
            get;
            set;
        }
        public string KontoID
        {
            get;
            set;
        }
        public string FirmaID
        {
            get;
            set;
        }
        /// <summary>
        /// BJahr is held as a string, so comparisons and ordering on it are textual rather than
        /// numeric.
        /// </summary>
        public string BJahr
        {
            get;
            set;
        }
        public string Nummer
        {
            get;
            set;
        }
        /// <summary>
        /// Stored as double, so its values are subject to binary floating-point rounding.
        /// </summary>
        public double KontoNichtAbziehbar
        {
            get;
            set;
        }
        public int AnzVater
        {
            get;
            set;
        }
        public int AnzKinder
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

    }
}
