/*
 * Holds one order movement line as plain data: article, unit, quantity, price with five discount
 * fields, amounts and VAT, dates, state, cost assignment and option fields. It has no behaviour,
 * so any totals, checks or state changes happen in the code that fills or reads it.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using CYNOVIK.MasterData.BL.Features.V0.Optionfield;
using CYNOVIK.MasterData.BL.Features.V1.DocumentState;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Order
{
    public class OrderMovementDto
    {
        public string Id { get; set; }
        public string OrderId { get; set; }
        public int Position { get; set; }
        public IdCode Article { get; set; }
        public IdCode MeasurementUnit { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Quantity is a double while Price and the amounts are decimal, so any arithmetic
        /// combining them needs an explicit cast in C#.
        /// </summary>
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public int PriceUnit { get; set; }
        public double Discount1 { get; set; }
        public double Discount2 { get; set;}
        public double Discount3 { get; set; }
        public double Discount4 { get; set; }
        public double Discount5 { get; set; }
        public decimal Amount {  get; set; }
        public bool IncludingVat {  get; set; }
        public decimal AmountIncludingVat {  get; set; }
        public IdCode Vat {  get; set; }
        /// <summary>
        /// These dates are nullable, and null means no date was set, since nothing assigns a
        /// default here.
        /// </summary>
        public DateTime? DeliveryDate { get; set; }
        public DateTime? DesiredDate { get; set; }
        public DateTime? ConfirmationDate { get; set; }
        public DocumentStateDto DocumentState { get; set; }
        public DocumentStateType State { get; set; }
        public string Comment { get; set; }
        public bool Print {  get; set; }
        public bool PrintPrice {  get; set; }
        public double DeliveredQuantity {  get; set; }
        public double Weight {  get; set; }
        public int WeightUnit {  get; set; }
        public MaterialDiscountType MaterialDiscountType { get; set; }
        public string AccountId { get; set; }
        public string CostLevelId {  get; set; }
        public string CostTypeId { get; set; }
        public string CostUnitId {  get; set; }
        public bool SumRow {  get; set; }
        public DateTime? LimitAccrualDateFrom {  get; set; }
        public DateTime? LimitAccrualDateUntil {  get; set; }
        public IdCode ParentSerialNumber {  get; set; }
        /// <summary>
        /// This list has no initializer, so it stays null unless a caller assigns one, and readers
        /// must check for null before iterating.
        /// </summary>
        public List<OptionfieldDto> OptionFields { get; set; }
        public double ReservedQuantity {  get; set; }
    }
}
