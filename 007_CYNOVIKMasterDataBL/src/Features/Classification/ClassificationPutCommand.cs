/*
 * Update request for a single classification: the ClassificationBase fields plus Id, answered with
 * a string.
 */
namespace CYNOVIK.MasterData.BL.Features.Classification
{
    public class ClassificationPutCommand : ClassificationBase
    {
        public string Id { get; set; }
    }
}
