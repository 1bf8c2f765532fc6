/*
 * One campaign as returned by CampaignsQueryHandler. Year is parsed from a stored year string, and
 * the start and end dates may be null.
 */
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Campaign
{
    public class CampaignDto
    {
        public string Id { get; set; }
        public string CompanyId { get; set; }
        public int Year { get; set; }
        public long Number { get; set; }
        public string Register { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Description { get; set; }
    }
}
