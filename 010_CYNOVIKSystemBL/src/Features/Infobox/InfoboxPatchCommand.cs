/*
 * MediatR request that addresses an infobox by type and id; filename, descriptions and note are
 * nullable, so any of them may be left unset.
 */
using CYNOVIK.System.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.System.BL.Features.Infobox;
public class InfoboxPatchCommand : IRequest<bool>
{
    public string Id {get;set;}
    public Infoboxtype InfoboxTyp {get;set;}
    public string?  Filename {get;set;}
    public string?  DescriptionDE {get;set;}
    public string?  DescriptionIT {get;set;}
    public string?  DescriptionEN {get;set;}
    public string?  Note {get;set;}
}
