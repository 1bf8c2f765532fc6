/*
 * MediatR requests for an article's deposit data. Inventory limits and packaging quantity sit in a
 * shared base class. The post variant adds article, deposit and storing-position IDs, the put
 * variant targets a record by ID, and delete returns a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Article.ArticledepositData;

public class ArticledepositDataBaseCommand : IRequest<string>
{
    public decimal DepositMinimalInventory { get; set; }
    public decimal DepositMaximalInventory { get; set; }
    public decimal StoringPositionMinimalInventory { get; set; }
    public decimal StoringPositionMaximalInventory { get; set; }
    public decimal PackagingUnitQuantity { get; set; }
}

public class ArticledepositDataPostCommand : ArticledepositDataBaseCommand
{
    public string? ArticleId { get; set; }
    public string? DepositId;
    public string? StoringPositionId;
}

public class ArticledepositDataPutCommand : ArticledepositDataBaseCommand
{
    public string? Id { get; set; }
}

public class ArticledepositDataDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
