/*
 * Extends the master-data activity record with a display location and town, a tip text and a type
 * flag, all filled in by SMActivityQueryHandler.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using CYNOVIK.MasterData.BL.Features.V0.Activity;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityDto : ActivityDto
    {
        public string Location { get; set; }
        public string Town { get; set; }
        public string Tip { get; set; }
        public RxPlusService.BL.Common.Enums.SMActitityType SmActivityType { get; set; }
    }
}
