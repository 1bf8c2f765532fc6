/*
 * Holds one row of data, with ID, FirmaID, Kode, Kennung, Symbol, three Bezeichnung texts, audit
 * stamps, an UpdateCnt and a Gesperrt/Inaktiv pair. It also carries two doubles, Kurs and
 * BuchKurs, and three int decimal-place counts. It has no navigation properties.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Customer
{
    public class WaehrungenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Kennung { get; set; }
        public string Symbol { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        /// <summary>
        /// BasisWaehrung and HauptWaehrung are separate bools, and nothing in this class forbids
        /// both being true, or true on several rows.
        /// </summary>
        public bool BasisWaehrung { get; set; }
        public bool HauptWaehrung { get; set; }
        public int Typ { get; set; }
        /// <summary>
        /// Kurs and BuchKurs are independent doubles, so one can change without the other, and a
        /// value like 1.1 is stored only approximately.
        /// </summary>
        public double Kurs { get; set; }
        public double BuchKurs { get; set; }
        /// <summary>
        /// These counts are plain ints with no range check, so a negative or very large value is
        /// representable and must be caught by whatever code uses them.
        /// </summary>
        public int Dezimalstellen { get; set; }
        public int DezimalEinzelEK { get; set; }
        public int DezimalEinzelVK { get; set; }
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public DateTime? CreateDate { get; set; }
        public string ExternKey { get; set; }
    }
}
