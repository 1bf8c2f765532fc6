namespace CYNOVIK.MasterData.BL.Features.V0.Production;

/// <summary>
/// Pair of a bill-of-materials id and the search text of its article, as ProductionQueryHandler
/// loads it to replace a production's description.
/// </summary>
public class fd<TId, TSuchText>
{
    public fd(TId id, TSuchText suchText)
    {
        Id = id;
        SuchText = suchText;
    }

    public TId Id { get; }
    public TSuchText SuchText { get; }
}
