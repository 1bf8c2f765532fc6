using CYNOVIK.MasterData.BL.Features.V0.Classification;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationDefinitionDto : ClassificationDefinitionDto
    {
        /// <summary>
        /// True when the definition id appears in the configured mandatory id list.
        /// </summary>
        public bool IsMandatory { get; set; }
    }
}
