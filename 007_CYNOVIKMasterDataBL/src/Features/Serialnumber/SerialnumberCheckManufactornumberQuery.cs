using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Serialnumber;

/// <summary>
/// Asks whether a manufacturer serial number may be saved for the current user's company.
/// </summary>
public class SerialnumberCheckManufactornumberQuery : IRequest<SerialnumberCheckManufactornumberResponse>
{
  public string SerialnumberManufactor { get; set; }
}

/// <summary>
/// IsOk false means saving is blocked; Warning holds the text to show, empty when there is none.
/// </summary>
public class SerialnumberCheckManufactornumberResponse
{
  public bool IsOk { get; set; }
  public string Warning { get; set; }
}
