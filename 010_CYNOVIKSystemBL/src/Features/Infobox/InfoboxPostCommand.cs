/*
 * MediatR request answered with an InfoboxfileResult, carrying infobox type, id, folder number,
 * note, three descriptions, filename and a File string; Url is the only member declared nullable.
 */
using CYNOVIK.System.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.System.BL.Features.Infobox;
public class InfoboxPostCommand : IRequest<InfoboxfileResult>
{
    public Infoboxtype InfoboxTyp {get;set;}
    public string Id {get;set;}
    public int Foldernumber {get;set;}
    public string  Note {get;set;}
    public string  DescriptionDE {get;set;}
    public string  DescriptionIT {get;set;}
    public string  DescriptionEN {get;set;}
    public string  Filename {get;set;}
    public string  File {get;set;}
    public string? Url {get;set;}
}
