/*
 * Defines the request and the result shape for reading a single employee time record.
 * TravelTimeQueryHandler fills the DTO, selecting the record either by explicit Ids or by
 * EmployeeId.
 */
using MediatR;

namespace CYNOVIK.RxPlusService.BL.Feature.Employee {
  public class TravelTimeDto {
    public string Id { get; set; }
    public string EmployeeId { get; set; }
    public DateTime? Date { get; set; }
    public decimal? From { get; set; }
    public decimal? Until { get; set; }
    public double? Duration { get; set; }
    /// <summary>
    /// The handler sets this to true when the record's end time is 0, meaning a started time that
    /// has not been closed yet.
    /// </summary>
    public bool? OpenTime { get; set; }
  }

  public class TravelTimeQuery : IRequest<TravelTimeDto> {
    public string? EmployeeId { get; set; }
    public List<string> Ids { get;  set; }
  }
}
