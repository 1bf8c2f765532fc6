/*
 * Adds a foreign key identifier to the put request's fields.
 */
namespace CYNOVIK.MasterData.BL.Features.Additionalfield;

public class AdditionalfieldPutCommand : AdditionalfieldPutBase
{
    public string FkId { get; set; }
}
