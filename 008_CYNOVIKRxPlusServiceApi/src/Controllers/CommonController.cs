/*
 * Exposes authenticated HTTP endpoints for master data, additional fields, classifications,
 * infobox files, tips, notes, service management notes and comments, graphics and protocol
 * entries. Almost every action binds its request into a MediatR query or command object and sends
 * it through the injected mediator. The handler registered for that request type does the work,
 * and its result becomes the response body unchanged. Two actions, infoboxfileonly and grafic,
 * build the query themselves from loose parameters and turn the returned bytes into a file
 * response, answering 204 No Content when there is nothing to send. The controller keeps no state
 * of its own beyond the mediator.
 */
using JalraRo.Api.Controller;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V0.Classification;
using CYNOVIK.MasterData.BL.Features.V0.Country;
using CYNOVIK.MasterData.BL.Features.V0.EnumDescription;
using CYNOVIK.MasterData.BL.Features.V0.Note;
using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment;
using CYNOVIK.MasterData.BL.Features.V0.ServiceManagementNote;
using CYNOVIK.MasterData.BL.Features.V0.Tip;
using CYNOVIK.RxPlusService.BL.Features.Common;
using CYNOVIK.System.BL.Common.Dtos;
using CYNOVIK.System.BL.Common.Enums;
using CYNOVIK.System.BL.Features.Graphic;
using CYNOVIK.System.BL.Features.Infobox;
using CYNOVIK.System.BL.Features.Language;
using MediatR;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;

namespace CYNOVIK.RxPlusService.Api.Controllers
{
    /// <summary>
    /// Applied at class level, so every action here requires an authenticated caller before any
    /// request object reaches the mediator; no action opts out with AllowAnonymous.
    /// </summary>
    [Authorize]
    public class CommonController : ControllerImBase
    {
        /// <summary>
        /// The mediator is handed to the base class, whose _Mediator member every action below
        /// sends through; the controller takes no other dependencies.
        /// </summary>
        public CommonController(IMediator mediator) : base(mediator)
        {
        }

        #region master

        /// <summary>
        /// Many actions share the C# name Get as overloads. ASP.NET Core selects them by attribute
        /// route and HTTP verb, so the method name plays no part in routing, and a new overload
        /// only needs a distinct parameter type and template.
        /// </summary>
        [HttpGet("languages")]
        public async Task<List<LanguageDto>> Get([FromQuery] LanguageQuery request)
        {
            // With [FromQuery], the LanguageQuery properties are filled from query-string
            // parameters. Send dispatches the object to the handler registered for its type and
            // awaits the list that handler returns.
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("countries")]
        public async Task<List<CountryDto>> Get([FromQuery] CountryQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("phonetypes")]
        public async Task<List<PhonetypesDescriptionDto>> Get([FromQuery] PhonetypesDescriptionQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("faxtypes")]
        public async Task<List<FaxtypesDescriptionDto>> Get([FromQuery] FaxtypesDescriptionQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("emailtypes")]
        public async Task<List<EmailtypesDescriptionDto>> Get([FromQuery] EmailtypesDescriptionQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("invoicetypes")]
        public async Task<List<SMInvoiceTypeDto>> Get([FromQuery] SMInvoiceTypesQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region additionalfields

        [HttpGet("additionalfieldDefinition")]
        public async Task<List<AdditionalfieldDefinitionDto>> Get([FromQuery] AdditionalfieldDefinitionQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("additionalfieldDefinitionValue")]
        public async Task<List<AdditionalfieldDefinitionValueDto>> Get(
            [FromQuery] AdditionalfieldDefinitionValueQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("additionalfields")]
        public async Task<AdditionalfieldsDto> Get([FromQuery] AdditionalfieldsQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("additionalfieldsOfTickets")]
        public async Task<List<AdditionalfieldsDto>> Get([FromQuery] AdditionalfieldsTicketsQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("additionalfieldsOfActivities")]
        public async Task<List<AdditionalfieldsDto>> Get([FromQuery] AdditionalfieldsActivitiesQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// AdditionalfieldsPostCommand is also accepted by the additionalfieldsOfTickets and
        /// additionalfields POST routes. MediatR picks the handler by request type alone, so all
        /// three routes reach the same handler. Any difference between activities and tickets
        /// therefore has to travel inside the command's own properties.
        /// </summary>
        [HttpPost("additionalfieldsOfActivities")]
        public async Task<bool> PostAdditionalfieldsOfActivities(AdditionalfieldsPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// The same sharing applies to AdditionalfieldsPutCommand across three PUT routes. Unlike
        /// the POST routes, which return bool, these return whatever string the handler produces.
        /// </summary>
        [HttpPut("additionalfieldsOfActivities")]
        public async Task<string> PutAdditionalfieldsOfActivities(AdditionalfieldsPutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPost("additionalfieldsOfTickets")]
        public async Task<bool> PostAdditionalfieldsOfTickets(AdditionalfieldsPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPut("additionalfieldsOfTickets")]
        public async Task<string> PutAdditionalfieldsOfTickets(AdditionalfieldsPutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// This is the general counterpart of the activity and ticket routes above, bound to the
        /// same command type and therefore the same handler.
        /// </summary>
        [HttpPost("additionalfields")]
        public async Task<bool> Post(AdditionalfieldsPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPut("additionalfields")]
        public async Task<string> Put(AdditionalfieldsPutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region classifications

        [HttpGet("classificationDefinition")]
        public async Task<List<ClassificationDefinitionDto>> Get([FromQuery] ClassificationDefinitionQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("classificationDefinitionTicket")]
        public async Task<List<SMTicketClassificationDefinitionDto>> Get(
            [FromQuery] SMTicketClassificationDefinitionQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("classificationDefinitionValue")]
        public async Task<List<ClassificationDefinitionValueDto>> Get(
            [FromQuery] ClassificationDefinitionValueQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("classifications")]
        public async Task<ClassificationsDto> Get([FromQuery] ClassificationsQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// The Obsolete attribute does not remove the route. The route stays registered and still
        /// sends SMTicketClassificationQuery to its handler, returning a single DTO, whereas
        /// classificationsOfTickets returns a list.
        /// </summary>
        [HttpGet("classificationsTicket")]
        [Obsolete("classificationsTicket is deprecated, please use classificationListOfTickets instead")]
        public async Task<SMTicketClassificationsDto> Get([FromQuery] SMTicketClassificationQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("classificationsOfTickets")]
        public async Task<List<SMTicketClassificationsDto>> Get([FromQuery] SMTicketClassificationsQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// ClassificationsPostCommand and ClassificationsPutCommand are shared with the
        /// classifications routes further down. Ticket writes and general classification writes
        /// thus end in the same two handlers.
        /// </summary>
        [HttpPost("classificationsOfTickets")]
        public async Task<bool> PostClassificationsOfTickets(ClassificationsPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPut("classificationsOfTickets")]
        public async Task<bool> PutClassificationsOfTickets(ClassificationsPutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPost("classifications")]
        public async Task<bool> Post(ClassificationsPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPut("classifications")]
        public async Task<bool> Put(ClassificationsPutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region infobox

        /// <summary>
        /// Infobox reads return IEnumerable rather than List. The JSON serializer writes either one
        /// as an array, so clients see the same shape as the list-returning endpoints.
        /// </summary>
        [HttpGet("infoboxfolder")]
        public async Task<IEnumerable<InfoboxfolderDto>> Get([FromQuery] InfoboxfoldersQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("infoboxfolderwithfilecount")]
        public async Task<IEnumerable<InfoboxfolderWithFilecountQueryDto>> Get(
            [FromQuery] InfoboxfoldersWithFilecountQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Preview of infobox files from CRM
        /// </summary>
        /// <returns>List of infobox files</returns>
        [HttpGet("infoboxfiles")]
        public async Task<IEnumerable<InfoboxfileDto>> Get([FromQuery] InfoboxfilesQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Get an single infobox file from CRM
        /// </summary>
        /// <returns>single infobox file</returns>
        [HttpGet("infoboxfile")]
        public async Task<InfoboxfileWithDataDto> Get([FromQuery] InfoboxfileQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Delete an single infobox file in CRM
        /// </summary>
        /// <returns>true  (The success of the query)</returns>
        [HttpDelete("infoboxfile")]
        public async Task<bool> Delete([FromQuery] InfoboxDeleteCommand request)
        {
            // Unlike the other write actions, this delete binds its command explicitly from the
            // query string, so its values must arrive as URL parameters.
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Post an single infobox file in CRM
        /// </summary>
        /// <returns>SqlEntryId </returns>
        [HttpPost("infoboxfile")]
        public async Task<InfoboxfileResult> Post(InfoboxPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Patch an infobox file in inCRM 
        /// </summary>
        /// <returns>true  (The success of the query)</returns>
        [HttpPatch("infoboxfile")]
        public async Task<bool> Patch(InfoboxPatchCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Read an Infobox file from CRM
        /// </summary>
        /// <returns>infobox file for file view in SPF</returns>
        [HttpGet("infoboxfileonly")]
        public async Task<ActionResult> Get([FromQuery] Infoboxtype infoboxTyp, string infoboxFileId)
        {
            // A null, empty or whitespace infoboxFileId skips the mediator entirely and falls
            // through to 204 No Content.
            if (!string.IsNullOrWhiteSpace(infoboxFileId))
            {
                // This reuses the InfoboxfileQuery behind the infoboxfile endpoint. Instead of
                // returning the DTO as JSON, it sends only the file's Data as the response body.
                var result =
                    await _Mediator.Send(new InfoboxfileQuery() { InfoboxTyp = infoboxTyp, Id = infoboxFileId });
                // A null result from the handler also ends in 204 No Content rather than 404.
                if (result != null)
                {
                    // The content type is looked up from the file name's extension alone, so
                    // report.pdf maps to application/pdf and photo.png to image/png. The returned
                    // bool is ignored; for an unknown or missing extension the out value stays
                    // null, and the next check handles that case.
                    new FileExtensionContentTypeProvider().TryGetContentType(result.Filename, out var contentType);
                    if (contentType != null)
                    {
                        return File(result.Data, contentType);
                    }
                    else
                    {
                        // This is the fallback for unmapped extensions, so the response still
                        // carries a declared content type instead of none.
                        return File(result.Data, "text/plain");
                    }
                }
            }

            return NoContent();
        }

        #endregion

        #region tip

        /// <summary>
        /// Tips, notes and service management entries follow the same pass-through pattern. Each
        /// handler alone decides what its string or bool result means.
        /// </summary>
        [HttpGet("tips")]
        public async Task<List<TipDto>> Get([FromQuery] TipQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region note

        [HttpGet("notegroup")]
        public async Task<List<NotegroupDto>> Get([FromQuery] NotegroupQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpGet("note")]
        public async Task<List<NoteDto>> Get([FromQuery] NoteQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPost("note")]
        public async Task<string> Post(NotePostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// Without [FromQuery], NoteDeleteCommand is bound by the framework's default rules for
        /// complex types. The infobox delete above, by contrast, reads the query string explicitly.
        /// </summary>
        [HttpDelete("note")]
        public async Task<bool> Delete(NoteDeleteCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region serviceManagementNote

        /// <summary>
        /// All five actions in this region share one template, so the HTTP method alone picks which
        /// command is built and which handler runs.
        /// </summary>
        [HttpGet("servicemanangementnote")]
        public async Task<List<ServicemanangementNoteDto>> Get([FromQuery] ServicemanangementNoteQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPost("servicemanangementnote")]
        public async Task<string> Post(ServicemanangementNotePostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPut("servicemanangementnote")]
        public async Task<string> Put(ServicemanangementNotePutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// PATCH and PUT take different command types on the same template, so each reaches its own
        /// handler. What either one changes is defined by its command and handler.
        /// </summary>
        [HttpPatch("servicemanangementnote")]
        public async Task<string> Patch(ServicemanangementNotePatchCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpDelete("servicemanangementnote")]
        public async Task<bool> Delete(ServicemanangementNoteDeleteCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region servicemanagement comment

        /// <summary>
        /// Route matching in ASP.NET Core ignores case by default, so this mixed-case template also
        /// answers to a lowercase path.
        /// </summary>
        [HttpGet("ServiceManagementComment")]
        public async Task<List<SMServiceManagementCommentDto>> Get([FromQuery] SMServiceManagementCommentQuery request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// POST returns a DTO rather than a string or bool, so the caller gets the handler's whole
        /// comment object back in one round trip.
        /// </summary>
        [HttpPost("ServiceManagementComment")]
        public async Task<ServiceManagementCommentDto> Post(SMServiceManagementCommentPostCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPut("ServiceManagementComment")]
        public async Task<string> Put(ServiceManagementCommentPutCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpPatch("ServiceManagementComment")]
        public async Task<string> Patch(ServiceManagementCommentPatchCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        /// <summary>
        /// A separate template is needed because PATCH on ServiceManagementComment is already
        /// taken. Two actions with the same verb and template would make routing ambiguous when a
        /// request arrives.
        /// </summary>
        [HttpPatch("ServiceManagementCommentSetAllExternalUnreadToRead")]
        public async Task<bool> Patch(ServiceManagementCommentPatchAllExternalUnreadToReadCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        [HttpDelete("ServiceManagementComment")]
        public async Task<bool> Delete(ServiceManagementCommentDeleteCommand request)
        {
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion

        #region LensArViewer

        /// <summary>
        /// retrieve an image from the data base by the grafic id
        /// </summary>
        /// <param name="graficId">graphicId</param>
        /// <returns>ActionResult with image</returns>
        [HttpGet("grafic")]
        [ResponseCache(Duration = 60)]
        public async Task<ActionResult> Get([FromQuery] string? graficId)
        {
            // graficId is nullable and passed on as is, so a request without it still reaches the
            // handler, with a null Id. The ResponseCache attribute adds a Cache-Control max-age of
            // 60 seconds, letting clients and proxies reuse the image for a minute.
            var result = await _Mediator.Send(new GraphicQuery() { Id = graficId });
            // Any non-null result is sent labelled image/jpeg without the bytes being inspected. A
            // null result gives 204 No Content.
            if (result != null)
                return File(result, "image/jpeg");
            return NoContent();
        }

        #endregion

        #region SMProtocol

        [HttpPost("protocol")]
        public async Task<bool> Post(SMProtocolPostCommand request)
        {
            // Protocol entries are write-only in this controller, since no GET action uses the
            // protocol route. The bool comes straight from the handler.
            var result = await _Mediator.Send(request);
            return result;
        }

        #endregion
    }
}
