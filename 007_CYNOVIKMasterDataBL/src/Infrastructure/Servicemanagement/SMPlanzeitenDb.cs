/*
 * Defines a persistence entity of plain get/set properties with no logic: a dated span from
 * ZeitVon to ZeitBis, a set of Outlook and Ews sync fields, and ID strings with virtual
 * navigations to three other entity classes. Nothing here checks that ZeitVon does not exceed
 * ZeitBis.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement
{
    public class SMPlanzeitenDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public string TckID { get; set; }
        public string AktID { get; set; }
        /// <summary>
        /// Datum is a non-nullable DateTime, so an instance that is never assigned one holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Datum { get; set; }
        /// <summary>
        /// ZeitVon and ZeitBis are doubles, so equality tests on computed values can fail through
        /// rounding; for example, 0.1 + 0.2 is not equal to 0.3.
        /// </summary>
        public double ZeitVon { get; set; }
        public double ZeitBis { get; set; }
        public string MitArbID { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public int Typ { get; set; }
        public string Bemerkung { get; set; }
        public string OutlookEntryID { get; set; }
        public DateTime? OutlookLastMod { get; set; }
        public string EwsItemID { get; set; }
        public DateTime? EwsLastMod { get; set; }
        /// <summary>
        /// EwsInProgress and EwsInProgressStart are separate fields, so nothing keeps the start
        /// time set while the flag is true or clears it when the flag is false.
        /// </summary>
        public bool EwsInProgress { get; set; }
        public DateTime? EwsInProgressStart { get; set; }
        public bool TextErsetzen { get; set; }
        public bool IsAllDayEvent { get; set; }
        public long ReminderBeforeStart { get; set; }
        public virtual TicketsDb Tickets { get; set; }
        public virtual AktivitaetenDb Aktivitaeten { get; set; }
        public virtual MitarbeiterDb Mitarbeiter { get; set; }
    }
}
