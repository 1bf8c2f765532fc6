/*
 * Entity class for an ArbeitsScheineDb row: number and date, print, SN, packing and archive
 * fields, and the audit columns. It declares no navigation properties, so rows such as
 * ArbScheine_ArbAufArbSchritteDb can reach it, but it cannot reach them.
 */
using System;

using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;

namespace CYNOVIK.MasterData.BL.Infrastructure.Production
{
    public class ArbeitsScheineDb : IEntityWithCreateUpdateModify, IEntityWithFirmaID, IEntityWithID, IEntityWithUpdateCnt
    {
        public string ID { get; set; }
        public string FirmaID { get; set; }
        public long Nummer { get; set; }
        /// <summary>
        /// Datum is a non-nullable DateTime, unlike the nullable dates elsewhere, so an unset value
        /// is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime Datum { get; set; }
        /// <summary>
        /// Gedruckt, GedrucktDatumZeit and GedrucktUser are independent properties: setting the
        /// flag does not fill in the time or the user. SNAutomatisch, SNDatumZeit and SNUser below
        /// work the same way.
        /// </summary>
        public bool Gedruckt { get; set; }
        public bool GedrucktAutomatisch { get; set; }
        public DateTime? GedrucktDatumZeit { get; set; }
        public string GedrucktUser { get; set; }
        public DateTime? CreateDate { get; set; }
        public DateTime? UpdateDate { get; set; }
        public DateTime? ModifyDate { get; set; }
        public long? UpdateCnt { get; set; }
        public string CreateUser { get; set; }
        public string UpdateUser { get; set; }
        public double StopMenge { get; set; }
        public double StopMengeAusschuss { get; set; }
        public bool SNAutomatisch { get; set; }
        public DateTime? SNDatumZeit { get; set; }
        public string SNUser { get; set; }
        public double ReferenzGewicht { get; set; }
        public double VerpackteMenge { get; set; }
        public double VerpackteBeutel { get; set; }
        public double VerpackteEinheiten { get; set; }
        public double ReferenzMenge { get; set; }
        public double ReferenzGewichtGesamt { get; set; }
        public string BarcodeArchivierung { get; set; }
        public string TokenArchivierung { get; set; }
        public DateTime? ExportiertDatumZeit { get; set; }
        public DateTime? ArchiviertDatumZeit { get; set; }
        public bool ManuelleArchivierung { get; set; }
    }
}
