/*
 * Defines the entity row for MitarbSpesenArten as plain properties plus one navigation property.
 * It implements the shared JalraRo entity interfaces, so generic code that handles ID, company,
 * audit, update counter, description and Inaktiv/Gesperrt members can treat it like the other
 * master tables. Column mapping and relationships are left to MitarbSpesenArtenDbConfiguration,
 * which EmployeeContext applies.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Employee
{
    /// <summary>
    /// This interface set matches MitarbeiterZeitenVorgaengeDb exactly, so both can go through the
    /// same generic master-data handling.
    /// </summary>
    public class MitarbSpesenArtenDb : IEntityWithBezeichnung123, IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt, IEntityWithRadixInaktivGesperrt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string Kode { get; set; }
        public string Bezeichnung1 { get; set; }
        public string Bezeichnung2 { get; set; }
        public string Bezeichnung3 { get; set; }
        public int Typ { get; set; }
        public string KontoID { get; set; }
        public string KoaID { get; set; }
        public string KoeID { get; set; }
        public string ZktrID { get; set; }
        public string VtsID { get; set; }
        public string Bemerkung { get; set; }
        /// <summary>
        /// Gesperrt is a nullable timestamp kept separately from the Inaktiv flag.
        /// </summary>
        public DateTime? Gesperrt { get; set; }
        public bool Inaktiv { get; set; }
        public string UpdateUser { get; set; }
        public string CreateUser { get; set; }
        /// <summary>
        /// UpdateCnt is nullable, so rows may carry no counter value.
        /// </summary>
        public long? UpdateCnt { get; set; }
        public DateTime? ModifyDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? CreateDate { get; set; }
        public decimal MaSpVorschlagBetrag { get; set; }
        /// <summary>
        /// PzZusDiensteID holds the key for the navigation below. Foreign key discovery is disabled
        /// in EmployeeContext, so that pairing must be set up in the entity configuration.
        /// </summary>
        public string PzZusDiensteID { get; set; }
        public int MaSpVorschlagBetragArt { get; set; }
        public bool InfoBoxPflicht { get; set; }
        /// <summary>
        /// Virtual lets EF Core substitute a lazy-loading proxy if proxies are enabled. Otherwise
        /// it stays null unless loaded with Include or explicit loading.
        /// </summary>
        public virtual PraesenzzeitenZusatzdiensteDb PraesenzzeitenZusatzdienste { get; set; }
    }
}
