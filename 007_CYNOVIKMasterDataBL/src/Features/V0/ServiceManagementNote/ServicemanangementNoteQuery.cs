/*
 * Defines a MediatR request whose handler answers with a list of note DTOs; Id, Ids, FkId and Type
 * are its inputs.
 */
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote;

public class ServicemanangementNoteQuery : IRequest<List<ServicemanangementNoteDto>>
{
    public string Id { get; set; }
    public List<string> Ids { get; set; }
    public string FkId { get; set; }
    /// <summary>
    /// Being a non-nullable enum, Type is never null and holds the enum's zero value when left
    /// unset.
    /// </summary>
    public ServicemanangementNoteType Type { get; set; }
}
