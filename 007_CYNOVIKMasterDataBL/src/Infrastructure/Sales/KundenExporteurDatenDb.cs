/*
 * Holds one KundenExporteurDatenDb row with no methods: a KunID and KJahr with a Nummer, Datum,
 * Position, a GueltigAb and GueltigBis pair, an int, a decimal amount and a flag. It also has
 * audit fields and a single virtual KundenDb navigation.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class KundenExporteurDatenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string KunID { get; set; }
        public string KJahr { get; set; }
        public string Nummer { get; set; }
        public DateTime? Datum { get; set; }
        public string Position { get; set; }
        public DateTime? GueltigBis { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        /// <summary>
        /// GueltigAb is declared after the audit fields while GueltigBis comes before them. Both
        /// are nullable, and nothing in the class requires GueltigAb to be earlier than GueltigBis.
        /// </summary>
        public DateTime? GueltigAb { get; set; }
        public int ArtErkl { get; set; }
        /// <summary>
        /// BetragHW is decimal, so amounts stay exact in base 10, unlike a double.
        /// </summary>
        public decimal BetragHW { get; set; }
        public bool NichtVorschlag { get; set; }

        public virtual KundenDb Kunden { get; set; }
    }
}
