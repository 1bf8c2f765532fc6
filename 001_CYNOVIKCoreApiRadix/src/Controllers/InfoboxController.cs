using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Features.Infobox;
using Microsoft.AspNetCore.Mvc;
using MediatR;
using Microsoft.AspNetCore.StaticFiles;


namespace CYNOVIK.Core.Api.Radix.Controllers
{
  /// <summary>
  /// controller for Infobox infoboxFolders and infoboxFiles
  /// endpoint: /infobox
  /// Authorized endpoint only (you have to acquire a token)
  /// </summary>
  public class InfoboxController(IMediator mediator) : ControllerImBaseAuthorizedV1(mediator)
  {
    /// <summary>
    /// get infoboxFolders by <see cref="InfoboxfoldersQuery"/> (query)
    /// </summary>
    [HttpGet("infoboxFolders")]
    public async Task<IEnumerable<InfoboxfolderDto?>?> Get([FromQuery] InfoboxfoldersQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get infoboxFolderswithfilecount by <see cref="InfoboxfoldersWithFilecountQuery"/> (query)
    /// </summary>
    [HttpGet("infoboxFoldersWithFileCount")]
    public async Task<IEnumerable<InfoboxfolderWithFilecountQueryDto?>?> Get([FromQuery] InfoboxfoldersWithFilecountQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get infoboxfiles by <see cref="InfoboxfilesQuery"/> (query)
    /// </summary>
    [HttpGet("infoboxFiles")]
    public async Task<IEnumerable<InfoboxfileDto>?> Get([FromQuery] InfoboxfilesQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get infoboxfile by <see cref="InfoboxfileQuery"/> (query)
    /// </summary>
    [HttpGet("infoboxFile")]
    public async Task<InfoboxfileWithDataDto?> Get([FromQuery] InfoboxfileQuery request) => await _Mediator.Send(request);

    /// <summary>
    /// get infoboxFileContent by <see cref="Infoboxtype"/> and infoboxFileId
    /// </summary>
    [HttpGet("infoboxFileContent")]
    public async Task<ActionResult> Get([FromQuery] Infoboxtype infoboxTyp, string infoboxFileId)
    {
      // An empty or whitespace id skips the lookup entirely and returns 204.
      if (!string.IsNullOrWhiteSpace(infoboxFileId))
      {
        // The type pattern also rejects a null result, so a missing file goes on to NoContent
        // instead of failing.
        if (await _Mediator.Send(new InfoboxfileQuery() { InfoboxTyp = infoboxTyp, Id = infoboxFileId }) is
           InfoboxfileWithDataDto dto)
        {
          // A new provider is built on each call and carries the default extension-to-type
          // mapping.
          var provider = new FileExtensionContentTypeProvider();
          // The content type comes from the file name's extension only; the stored bytes are never
          // inspected.
          if (provider.TryGetContentType(dto.Filename, out var contentType)) return File(dto.Data, contentType);
          // An unknown or missing extension falls back to text/plain, so the data is always
          // returned rather than refused.
          return File(dto.Data, "text/plain");
        }
      }

      // Both a blank id and a file that is not found end here, so callers get 204 rather than 404
      // in either case.
      return NoContent();
    }

    /// <summary>
    /// delete Infoboxfile by <see cref="InfoboxDeleteCommand"/> (query)
    /// </summary>
    [HttpDelete("infoboxfile")]
    public async Task<bool> Delete([FromQuery] InfoboxDeleteCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// post Infoboxfile by <see cref="InfoboxPostCommand"/> (body)
    /// </summary>
    [HttpPost("infoboxfile")]
    public async Task<InfoboxfileResult> Post(InfoboxPostCommand request) => await _Mediator.Send(request);

    /// <summary>
    /// patch Infoboxfile by <see cref="InfoboxPatchCommand"/> (body)
    /// </summary>
    [HttpPatch("infoboxfile")]
    public async Task<bool> Patch(InfoboxPatchCommand request) => await _Mediator.Send(request);
  }
}
