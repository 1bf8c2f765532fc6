using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using MediatR;
using Ardalis.GuardClauses;
using JalraRo.Common;
using JalraRo.BL.Base;
using JalraRo.BL.Radix;

namespace CYNOVIK.MasterData.BL.Features.V0.Inventory
{
    /// <summary>
    /// DTO-and za rezultatot od bulk inventaren postingot.
    /// </summary>
    public class InventoryaccountingResultDto
    {
        /// <summary>
        /// Lista na ID-ja od kreiranite pozicii.
        /// </summary>
        public List<string> InventoryPositionIds { get; set; }

        /// <summary>
        /// Predupreduvanje, ako postoi.
        /// </summary>
        public string? Warning { get; set; }
    }

    /// <summary>
    /// Command za bulk kreiranje na pozicii pri inventaren popis.
    /// </summary>
    public class InventoryaccountingPostCommand : IRequest<InventoryaccountingResultDto>
    {
        /// <summary>
        /// ID na inventarniot dokument
        /// </summary>
        public string? InventoryCodeId { get; set; }

        /// <summary>
        /// Datum na inventarot
        /// </summary>
        public DateTime? InventoryDate { get; set; }

        /// <summary>
        /// ID na artikal KOj se popisuva
        /// </summary>
        public string? ArticleId { get; set; }

        /// <summary>
        /// Artikal Kod
        /// </summary>
        public string? ArticleCode { get; set; }

        /// <summary>
        /// ID na sera vo tabela SerialNumber
        /// </summary>
        public string? SerialNumberId { get; set; }

        /// <summary>
        /// Ser broj na artiklot Kontekstno zavisi od travracking. (article.usetrackingtype)
        /// </summary>
        public string? SerialNumber { get; set; }

        /// <summary>
        /// Stock Position ID (lokacija)
        /// </summary>
        public string? StockPositionId { get; set; }

        /// <summary>
        /// Stock Position Naziv
        /// </summary>
        public string? StockPositionText { get; set; }

        /// <summary>
        /// Mernata edinica
        /// </summary>
        public string? UnitId { get; set; }

        /// <summary>
        /// Kolicina na popisan artikal
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Koristi VPK1 faktor Kolku <b> mernata edinica </b> - <b>Unit</b> sodrzi kutii (faktor)(UseVpk1...)
        /// </summary>
        public bool? UseVpk1Factor { get; set; }
    }

    /// <summary>
    /// Command za brisenje na kompletna pozicija.
    /// </summary>
    public class InventoryaccountingDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// ID na inventarnata pozicija - bulk record id.
        /// </summary>
        public string? Id { get; set; }
    }
}
