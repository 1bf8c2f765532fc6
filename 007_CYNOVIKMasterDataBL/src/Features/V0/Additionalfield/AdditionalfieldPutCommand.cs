/*
 * Single-field put request that adds FkId to the inherited Id, definition id and value.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Additionalfield;

public class AdditionalfieldPutCommand: AdditionalfieldPutBase
{
    public string FkId { get; set; }
}
