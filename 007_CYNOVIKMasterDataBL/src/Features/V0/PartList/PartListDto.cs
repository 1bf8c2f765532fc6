/*
 * Carries a part list as plain data: a header keyed by article code with enum-typed settings,
 * quantity and unit, blocking and activity flags, plus an optional list of detail lines, each
 * naming an article with its position, quantity, unit and conversion factor.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Article;
using Serilog.Context;
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

public class PartListDto
{
    public string? Id { get; set; }

    public string ArticleCode { get; set; }

    public bool MainVariant { get; set; }

    public string? Description { get; set; }

    public bool CalculatePricePerPartList { get; set; }

    public PartListExplosionType ExplosionType { get; set; }

    public PartListUsageType UsageType { get; set; }

    public PartListExplosionLevelType ExplosionLevelType { get; set; }

    public PartListProductionOrdersType ProductionOrdersType { get; set; }

    public PartListReservationType ReservationType { get; set; }

    public bool ExecuteExplosingForMacroTemplate { get; set; }

    /// <summary>
    /// The header quantity is a double while detail quantities are decimal, so moving a value
    /// between them needs a numeric conversion.
    /// </summary>
    public double Quantity { get; set; }
    public string? UnitOfMeasure { get; set; }

    public DateTime? Blocked { get; set; }
    public bool Inactive { get; set; }

    /// <summary>
    /// Nullable, so null and an empty list are separate states that consumers must handle.
    /// </summary>
    public List<PartListDetailDto>? Details { get; set; }
}

public class PartListDetailDto
{
    public string? Id { get; set; }

    public string ArticleCode { get; set; }

    public int Position { get; set; }

    public decimal Quantity { get; set; }

    public string UnitOfMeasure { get; set; }

    public decimal ConversionFactorQuantity { get; set; }
}
