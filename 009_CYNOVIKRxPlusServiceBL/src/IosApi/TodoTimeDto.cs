namespace CYNOVIK.RxPlusService.BL.IosApi;

/// <summary>
/// One recorded time entry as returned by the time listing.
/// </summary>
public class TodoTimeDto
{
    public string Id { get; set; }
    public string ActivityTimeId { get; set; }
    public DateTime? Date { get; set; }
    public long? From { get; set; }
    public long? Until { get; set; }
}
