/*
 * Holds one Zusatzkostentraeger row as a plain property bag with no logic. Its interfaces let
 * generic code reach its ID, FirmaID, three Bezeichnung texts, audit dates and users, update
 * counter, and Inaktiv/Gesperrt state.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
    public class ZusatzkostentraegerDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public int Typ { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is a nullable timestamp rather than a flag, so null means no value was set,
        /// while Inaktiv is a plain bool.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public int BewegungsArt { get; set; }
    }
}
