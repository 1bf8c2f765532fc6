/*
 * Defines the shape of one order line as returned to callers, and the MediatR request that asks
 * for a list of such lines. The request's response type is fixed as a list of that shape, so any
 * handler registered for it must return a list. The line shape nests measurement unit, document
 * state and option field shapes from sibling features.
 */
using MediatR;
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Features.MeasurementUnit;
using CYNOVIK.MasterData.BL.Features.Documentstate;
using CYNOVIK.MasterData.BL.Features.Optionfield;

namespace CYNOVIK.MasterData.BL.Features.Order
{
    public class OrderMovementDto
    {
        public string Id { get; set; }

        public string OrderId { get; set; }

        public int Position { get; set; }

        public string ArticleId { get; set; }

        public string ArticleCode { get; set; }

        public MeasurementUnitDto MeasurementUnit { get; set; }

        public string Description { get; set; }

        public double Quantity { get; set; }

        public double Price { get; set; }

        public double Discount1 { get; set; }

        public double Discount2 { get; set; }

        public double Discount3 { get; set; }

        public double Discount4 { get; set; }

        public double Discount5 { get; set; }

        public double Amount { get; set; }

        public double AmountIncludingVat { get; set; }

        public bool IncludingVat { get; set; }

        public string VatCode { get; set; }

        /// <summary>
        /// The three dates are nullable, so a line can carry no date at all instead of a default
        /// value.
        /// </summary>
        public DateTime? DeliveryDate { get; set; }

        public DateTime? DesiredDate { get; set; }

        public DateTime? ConfirmationDate { get; set; }

        public DocumentstateDto Documentstate { get; set; }

        public string Comment { get; set; }

        public bool Print { get; set; }

        public bool PrintPrice { get; set; }

        /// <summary>
        /// No initializer, so this stays null until a caller assigns it.
        /// </summary>
        public List<OptionfieldDto> Optionfields { get; set; }
    }

    /// <summary>
    /// The result is a list even when a single Id is given.
    /// </summary>
    public class OrderMovementQuery : IRequest<List<OrderMovementDto>>
    {
        public string Id { get; set; }

        public string OrderId { get; set; }
    }
}
