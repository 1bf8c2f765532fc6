/*
 * Defines the MediatR request shapes for adding, changing and removing spare-part lines on an
 * activity: the post request carries the full line data and yields a string, the patch request
 * addresses a line by id with optional changes, and the delete request yields a bool.
 */
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using JalraRo.Core.BL;
using JalraRo.Core.BL.EntityFrameworkCore;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Features.Activity
{
    public class ActivitySparePartPostCommand : IRequest<string>
    {
        public SparePartDirectionType Direction { get; set; }
        public string ActivityId { get; set; }
        public string ArticleId { get; set; }
        public string Articlecode { get; set; }
        public string SerialnumberId { get; set; }
        public string Serialnumber { get; set; }
        public string InvoicingTypeId { get; set; }
        public string SerialnumberIdParent { get; set; }
        public string DepositId { get; set; }
        public DateTime? Date { get; set; }
        public decimal? Price { get; set; }
        public decimal? Discount1 { get; set; }
        /// <summary>
        /// Unlike the other amounts, Quantity is not nullable, so an omitted value arrives as zero.
        /// </summary>
        public decimal Quantity { get; set; }
        public string Description { set; get; }
        public bool? CheckAvailability { set; get; }
    }

    public class ActivitySparePartPatchCommand : IRequest<string>
    {
        public string Id { get; set; }
        public string SerialnumberIdParent { get; set; }
        /// <summary>
        /// Quantity and CheckAvailability are nullable here, so a patch request can leave them
        /// unset.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string Description { set; get; }
        public bool? CheckAvailability { set; get; }
    }

    public class ActivitySparePartDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
