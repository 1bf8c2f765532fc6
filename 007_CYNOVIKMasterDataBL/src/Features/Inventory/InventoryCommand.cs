/*
 * Declares the MediatR request and result shapes for inventory accounting. A post command carries
 * one counted line: inventory code, date, article, serial number, unit, decimal quantity and
 * storing position, most given both as an ID and as text. Its result holds a position ID and a
 * warning text. A delete command names a record by ID and is answered with a boolean.
 */
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using CYNOVIK.MasterData.BL.Helper;
using MediatR;
using Microsoft.EntityFrameworkCore;
using System;

namespace CYNOVIK.MasterData.BL.Features.Inventory
{
    public class InventoryaccountingResultDto
    {
        public string InventorypositionId { get; set; }
        public string Warning { get; set; }
    }
    public class InventoryaccountingPostCommand : IRequest<InventoryaccountingResultDto>
    {
        public string InventorycodeId;
        public DateTime Inventorydate;
        public string ArticleId;
        public string Articlecode;
        public string SerialnumberId;
        public string Serialnumber;
        public string UnitId;
        public decimal Quantity;
        public string StoringpositionId;
        public string StoringpositionText;
    }
    public class InventoryaccountingDeleteCommand : IRequest<Boolean>
    {
        public string Id { get; set; }
    }
}
