/*
 * Filters for the campaign query. A null value leaves that filter out, and so does a blank Id.
 */
using System;
using System.Collections.Generic;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Campaign
{
    public class CampaignQuery : IRequest<List<CampaignDto>>
    {
        public string Id { get; set; }
        public DateTime? From { get; set; }
        public DateTime? Until { get; set; }
    }
}
