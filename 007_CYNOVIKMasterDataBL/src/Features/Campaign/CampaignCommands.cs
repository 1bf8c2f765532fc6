/*
 * MediatR request messages for creating, updating and deleting a campaign: the post command adds
 * Register to the shared dates, three-language descriptions and HTML texts, the put command adds
 * Id and Concluded to those, and delete carries only an Id.
 */
namespace CYNOVIK.MasterData.BL.Features.Campaign 
{
    using MediatR;
    using System;

    public class CampaignBaseCommand : IRequest<string>
    {
        /// <summary>
        /// Nullable, so a command may leave either date unset.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public string DescriptionDe { get; set; }
        public string DescriptionIt { get; set; }
        public string DescriptionEn { get; set; }

        public string Note { get; set; }

        public string HtmlTextDe { get; set; }
        public string HtmlTextIt { get; set; }
        public string HtmlTextEn { get; set; }

    }

    public class CampaignPostCommand : CampaignBaseCommand
    {
        public string Register { get; set; }
    }

    public class CampaignPutCommand : CampaignPostCommand
    {
        public string Id { get; set; }

        public bool? Concluded { get; set; }
    }

    public class CampaignDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
