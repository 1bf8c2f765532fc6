/*
 * Plain MediatR request that carries a part list's header settings and its detail rows, and yields
 * a string when sent.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.PartList;

public class PartListPostCommand : IRequest<string>
{
    public string ArticleCode { get; set; }

    public string DescriptionDe { get; set; }

    public string DescriptionIt { get; set; }

    /// <summary>
    /// Each setting from here on is nullable, so a caller can leave it unset, and null stays
    /// distinct from false or zero.
    /// </summary>
    public bool? CalculatePricePerPartList { get; set; }

    public PartListExplosionType? ExplosionType { get; set; }

    public PartListUsageType? UsageType { get; set; }

    public PartListExplosionLevelType? ExplosionLevelType { get; set; }

    public PartListProductionOrdersType? ProductionOrdersType { get; set; }

    public PartListReservationType? ReservationType { get; set; }

    public bool? ExecuteExplosingForMacroTemplate { get; set; }

    /// <summary>
    /// This header Quantity is a nullable double, while each detail row's Quantity is a
    /// non-nullable decimal.
    /// </summary>
    public double? Quantity { get; set; }

    public string UnitOfMeasure { get; set; }

    public DateTime? Blocked { get; set; }

    public bool? Inactive { get; set; }

    /// <summary>
    /// Details has no initializer, so it is null unless the caller sets it.
    /// </summary>
    public List<PartListDetail> Details { get; set; }
}
