using System;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    /// <summary>
    /// One result row of SMSparePartQuery. It bundles item, unit, serial number, warehouse, ticket,
    /// quantity and date data into a flat record, so any field that does not apply to a row may be
    /// null. Quantities are double while MeasurementDecimals is decimal, so callers formatting a
    /// quantity round it using the unit's decimals themselves. InStock here is a nullable bool,
    /// unlike the stock flags on the item, so null marks a row where the state is unknown and must
    /// not be read as false. InstallationDate and RemovalDate are both nullable, which fits a row
    /// that only records one direction.
    /// </summary>
    public class SMSparePartDto
    {
        #region Artikel

        /// <summary>
        /// Id
        /// </summary>
        public string ArticleId { get; set; }

        /// <summary>
        /// Artikelnummer
        /// </summary>
        public string ArticleCode { get; set; }

        /// <summary>
        /// Barcode
        /// </summary>
        public string ArticleBarcode { get; set; }

        /// <summary>
        /// Typ
        /// </summary>
        public string ArticleModel { get; set; }

        /// <summary>
        /// Suchbegriff
        /// </summary>
        public string ArticleSearchtext { get; set; }

        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string ArticleDescription { get; set; }

        #endregion



        #region Eigenschaften

        /// <summary>
        /// Id
        /// </summary>
        public string MeasurementUnitId { get; set; }

        /// <summary>
        /// Text
        /// </summary>
        public string MeasurementUnit { get; set; }

        /// <summary>
        /// Die MeasurementUnit hat mehrere Nachkommastellen
        /// </summary>
        public decimal? MeasurementDecimals { get; set; }

        /// <summary>
        /// true, wenn der Artikel ein Lagerbestand führt
        /// </summary>
        public bool IsWarehouseMovementActive { get; set; }

        /// <summary>
        /// true, wenn der Artikel eine Seriennummer führt
        /// </summary>
        public bool IsSerialnumberActive { get; set; }

        /// <summary>
        /// true, wenn der Artikel eine Lotto/Serialnummer führt
        /// </summary>
        public bool IsLottoSerialnumberActive { get; set; }

        #endregion




        #region Seriennummer

        /// <summary>
        /// Id
        /// </summary>
        public string SerialnumberId { get; set; }

        /// <summary>
        /// Seriennummer
        /// </summary>
        public string Serialnumber { get; set; }

        #endregion




        #region Lager

        /// <summary>
        /// Id
        /// </summary>
        public string DepositId { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        public string DepositCode { get; set; }

        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string DepositDescription { get; set; }

        #endregion



        #region Service

        /// <summary>
        /// Service-Ticket/Aufgabe
        /// </summary>
        public string TicketId { get; set; }

        #endregion



        #region Service Artikel



        /// <summary>
        /// Bestand
        /// </summary>
        public double? StockQuantity { get; set; }

        /// <summary>
        /// Vorkalkulation
        /// </summary>
        public double? PreCalcQuantity { get; set; }

        /// <summary>
        /// Einbaudatum
        /// </summary>
        public DateTime? InstallationDate { get; set; }

        /// <summary>
        /// Ausbaudatum
        /// </summary>
        public DateTime? RemovalDate { get; set; }

        #endregion

        #region Service Serialnummer

        /// <summary>
        /// ist es im Serviceauftrag eingebaut
        /// </summary>
        public bool? InStock { get; set; }

        #endregion
    }
}
