namespace CYNOVIK.RxPlusService.BL.Infrastructure.Views;

/// <summary>
/// One row of the view VIEWTICKETART_ERSATZTEILE_WS: a spare part article (Artid) assigned to a
/// ticket (Tckid).
/// </summary>
public class ViewTicketart_Ersatzteile_WsDb
{
    public string? Tckid { get; set; }

    public string? Artid { get; set; }
}
