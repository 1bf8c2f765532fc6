/*
 * MediatR request carrying an infobox type and an id, answered with a bool.
 */
using CYNOVIK.System.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.System.BL.Features.Infobox;
public class InfoboxDeleteCommand : IRequest< bool>
{
    public Infoboxtype InfoboxTyp {get;set;}
    public string Id {get;set;}
    
}
