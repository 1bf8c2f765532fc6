namespace CYNOVIK.RxPlusService.BL.IosApi;

public class TodoTimePost
{
    /// <summary>
    /// From and Until are numeric and nullable; their unit is set by the API.
    /// </summary>
    public string ActivityTimeId { get; set; }
    public string ActivityId { get; set; }
    public string EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public long? From { get; set; }
    public long? Until { get; set; }
}
