/*
 * Holds one KostenebenenDb row as a flat property bag: a Kode, int classifiers, three numbered
 * text fields, blocking and inactivity fields, audit fields and workflow assignment strings.
 * Unlike KontenDb and KundenDb, it declares no navigation properties, so it links to no other row
 * through an object reference.
 */
using Ardalis.GuardClauses;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class KostenebenenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        /// <summary>
        /// Typ, Art and BewegungsArt further down are non-nullable ints, so each reads 0 on a new
        /// instance until it is set.
        /// </summary>
        public int Typ { get; set; }
        public int Art { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public int BewegungsArt { get; set; }
        public int WrkFlowMitArbZuweisung { get; set; }
        public string MitArbIDWrkFlow { get; set; }
        public string MitArbIDWrkFlowFilter { get; set; }
        public string MitArbIDWrkFlowFilterWhere { get; set; }
    }
}
