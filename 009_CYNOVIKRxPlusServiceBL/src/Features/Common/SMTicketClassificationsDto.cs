/*
 * Groups classifications under one FkId and ClassificationFkType, with each entry carrying
 * DefinitionIsMandatory, which tells whether its definition is flagged mandatory.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.Classification;

namespace CYNOVIK.RxPlusService.BL.Features.Common
{
    public class SMTicketClassificationsDto
    {
        public ClassificationFkType Type { get; set; }
        public string FkId { get; set; }
        public List<SMTicketClassification> Classifications { get; set; }
    }
    
    public class SMTicketClassification : Classification
    {
        public bool DefinitionIsMandatory { get; set; }
    }
}
