namespace CYNOVIK.RxPlusService.BL.IosApi;
public class TodoPatch
{
    /// <summary>
    /// Identifies the task; the nullable fields may be left null in the request.
    /// </summary>
    public string ActivityId { get; set; }
    public string? CustomerNote { get; set; }
    public string? CustomerNoteIt { get; set; }
    public string? CustomerNoteEn { get; set; }
    public string? TechnicalDescription { get; set; }
    public bool? Conclude { get; set; }
}
