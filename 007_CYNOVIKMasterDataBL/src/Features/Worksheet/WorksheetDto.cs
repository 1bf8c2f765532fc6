/*
 * Holds one worksheet's data as plain settable properties, with no logic of its own.
 */
using System;

namespace CYNOVIK.MasterData.BL.Features.Worksheet
{
    public class WorksheetDto
    {
        public string Id { get; set; }

        public long Number { get; set; }

        /// <summary>
        /// Nullable, so a worksheet can have no last number of its production.
        /// </summary>
        public long? Number_LastOfProduction { get; set; }

        public string DocIdProduction { get; set; }

        public string ProdId { get; set; }

        public string StuId { get; set; }

        public string StockpositionIdProduction { get; set; }

        public string Arbaufid { get; set; }

        public string ArticleId { get; set; }

        public double Quantity { get; set; }

        /// <summary>
        /// Nullable, unlike Quantity, so a missing booked quantity stays distinct from zero.
        /// </summary>
        public double? QuantityBooked { get; set; }

        public DateTime StockMaxDate { get; set; }

        public bool IsOpen { get; set; }
    }
}
