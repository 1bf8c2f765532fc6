/*
 * Pairs a definition code with a classification code under an identifier for one call
 * classification.
 */
namespace CYNOVIK.MasterData.BL.Features.V0.Call
{
    public class CallClassification
    {
        public string Id { get; set; }
        public string DefinitionCode { get; set; }
        public string ClassificationCode { get; set; }
    }
}
