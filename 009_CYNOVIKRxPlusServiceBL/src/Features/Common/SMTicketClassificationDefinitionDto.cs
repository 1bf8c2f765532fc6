/*
 * Adds to a classification definition whether the ticket configuration lists it as mandatory.
 */
using CYNOVIK.MasterData.BL.Features.Classification;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationDefinitionDto : ClassificationDefinitionDto
    {
        public bool IsMandatory { get; set; }
    }
}
