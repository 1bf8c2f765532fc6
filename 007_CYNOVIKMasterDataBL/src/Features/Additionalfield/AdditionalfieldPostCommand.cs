/*
 * Extends the post request with a foreign key identifier string.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldPostCommand : AdditionalfieldPostBase
{
    public string FkId { get; set; }
}
