namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views;

/// <summary>
/// One row of the classification definitions view (VIEWKLASSIFIZIERUNGSDEF).
/// </summary>
public class ViewKlassifizierungsdefDb
{
    public string? Kladefid { get; set; }

    public string? Firmaid { get; set; }
}
