/*
 * Create request for a single classification: the ClassificationBase fields plus FkId, answered
 * with a string.
 */
namespace CYNOVIK.MasterData.BL.Features.Classification
{
    public class ClassificationPostCommand : ClassificationBase
    {
        public string FkId { get; set; }
    }
}
