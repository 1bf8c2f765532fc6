/*
 * MediatR request types for creating, replacing, partially updating and deleting a tip. The shared
 * base carries the tip text, its position and a set of nullable flags, one per document or module
 * area. The create, replace and patch requests answer with a string, and the delete request
 * answers with a bool. Create adds the tip type and the master record the tip belongs to, while
 * replace and patch name an existing tip by Id.
 */
using System;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using MediatR;
using CYNOVIK.MasterData.BL;
using Ardalis.GuardClauses;
using CYNOVIK.MasterData.BL.Infrastructure.Tip;
using CYNOVIK.MasterData.BL.Repositories;
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Infrastructure.User;
using Microsoft.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Features.Tip
{
    public class TipBaseCommand : IRequest<string>
    {
        public string Text { get; set; }
        /// <summary>
        /// Every member here is nullable, so a request can leave any of them unset.
        /// </summary>
        public int? Position { get; set; }
        public bool? Displayed { get; set; }
        public bool? Printing { get; set; }
        public bool? OnlyInRadix { get; set; }
        public bool? Offer { get; set; }
        public bool? Order { get; set; }
        public bool? Packinglist { get; set; }
        public bool? Billing { get; set; }
        public bool? Accounting { get; set; }
        public bool? PurchaseOrder { get; set; }
        public bool? Purchasing { get; set; }
        public bool? Warehouse { get; set; }
        public bool? Production { get; set; }
        public bool? WorkOrder { get; set; }
        public bool? TourPlanning { get; set; }
        public bool? Servicemanagement { get; set; }
        public bool? Info { get; set; }
        public bool? Web { get; set; }

        public bool? SalesDeliveryNote { get; set; }
        public bool? SalesInvoice { get; set; }
        public bool? CashDocuments { get; set; }
        public bool? Project { get; set; }
        public bool? Request { get; set; }
        public bool? PurchaseDeliveryNote { get; set; }
        public bool? PurchaseInvoice { get; set; }
    }
    /// <summary>
    /// Only the create request carries Type and MasterId; the other requests cannot change them.
    /// </summary>
    public class TipPostCommand : TipBaseCommand
    {
        public TipType Type { get; set; }
        public string MasterId { get; set; }
    }
    public class TipPutCommand : TipBaseCommand
    {
        public string Id { get; set; }
    }
    /// <summary>
    /// The patch and put requests carry the same fields, so only their type tells them apart.
    /// </summary>
    public class TipPatchCommand : TipBaseCommand
    {
        public string Id { get; set; }
    }
    public class TipDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
