/*
 * MediatR request messages for creating, updating and deleting a campaign: post and put share the
 * base fields and reply with a string, while delete carries only an Id and replies with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Campaign;

/// <summary>
/// Base command for both PostCommand and PutCommand.
/// </summary>
public class CampaignBaseCommand : IRequest<string>
{
    public DateTime? StartDate { get; set; }

    public DateTime? EndDate { get; set; }

    public string? DescriptionDe { get; set; }

    public string? DescriptionIt { get; set; }

    public string? DescriptionEn { get; set; }

    public string? Note { get; set; }

    public string? HtmlTextDe { get; set; }

    public string? HtmlTextIt { get; set; }

    public string? HtmlTextEn { get; set; }
}

public class CampaignPostCommand : CampaignBaseCommand
{
    public string? Register { get; set; }
}

/// <summary>
/// Derives from the post command rather than the base, so an update also carries Register alongside
/// Id and Concluded.
/// </summary>
public class CampaignPutCommand : CampaignPostCommand
{
    public string? Id { get; set; }

    public bool? Concluded { get; set; }
}

public class CampaignDeleteCommand : IRequest<bool>
{
    public string? Id { get; set; }
}
