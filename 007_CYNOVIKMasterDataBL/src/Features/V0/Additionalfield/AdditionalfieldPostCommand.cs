/*
 * Single-field post request that adds FkId to the inherited value and definition id.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldPostCommand: AdditionalfieldPostBase
{
    public string FkId { get; set; }

}
