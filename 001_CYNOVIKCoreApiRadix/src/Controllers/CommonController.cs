using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V0.Additionalfield;
using CYNOVIK.MasterData.BL.Features.Classification;
using CYNOVIK.MasterData.BL.Features.V0.PaymentType;
using CYNOVIK.MasterData.BL.Features.V0.Tip;
using CYNOVIK.MasterData.BL.Features.V0.Vat;
using CYNOVIK.MasterData.BL.Features.V1.AdditionalField;
using CYNOVIK.MasterData.BL.Features.V1.Classification;
using CYNOVIK.MasterData.BL.Features.V1.Company;
using CYNOVIK.MasterData.BL.Features.V1.Note;
using CYNOVIK.System.BL.Features.Message;
using MediatR;
using Microsoft.AspNetCore.Mvc;
using ClassificationsPostCommand = CYNOVIK.MasterData.BL.Features.V1.Classification.ClassificationsPostCommand;
using ClassificationsPatchCommand = CYNOVIK.MasterData.BL.Features.V1.Classification.ClassificationsPatchCommand;
using ClassificationDeleteCommand = CYNOVIK.MasterData.BL.Features.V1.Classification.ClassificationDeleteCommand;

namespace CYNOVIK.Core.Api.Radix.Controllers
{
    /// <summary>
    /// Common controller.
    /// </summary>
    public class CommonController : ControllerImBaseAuthorizedV1
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mediator">Mediator instance.</param>
        public CommonController(IMediator mediator) : base(mediator)
        {
        }

        /// <summary>
        /// Get company.
        /// </summary>
        /// <returns>Company</returns>
        [HttpGet("company")]
        public async Task<CompanyDto> Get()
        {
            // Only the current company is asked for, so at most one entry is expected; the flag is
            // set here and cannot be chosen by the caller.
            var response = await _Mediator.Send(new CompaniesQuery() { OnlyCurrent = true });
            // When the query returns nothing, FirstOrDefault gives null and the action returns
            // null instead of raising an error.
            var company = response.FirstOrDefault();
            return company;
        }


        #region ClassificationDefinition

        /// <summary>
        /// Get classification definitions.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the classification definition.</returns>
        [HttpGet("classificationDefinition")]
        public async Task<List<ClassificationDefinitionDto>> Get([FromQuery] ClassificationDefinitionQuery request)
        {
            // The query object is bound from the query string and passed to the mediator
            // unchanged, so every filter the client can set is a public property of
            // ClassificationDefinitionQuery.
            List<ClassificationDefinitionDto>
                response = await _Mediator.Send(request);
            return response;
        }


        /// <summary>
        /// Get classification definition values.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the classification definition values.</returns>
        [HttpGet("classificationDefinitionValue")]
        public async Task<List<ClassificationDefinitionValueDto>> Get([FromQuery] ClassificationDefinitionValueQuery request)
        {
            // Binding comes from the query string, like the definitions read above; renaming a
            // property of the query changes the parameter name clients must send.
            List<ClassificationDefinitionValueDto>
                response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region Classification

        /// <summary>
        /// Get classifications.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of classification.</returns>
        [HttpGet("classifications")]
        public async Task<ClassificationsDto> Get([FromQuery] ClassificationsQuery request)
        {
            // Unlike the other reads, this returns a single ClassificationsDto wrapper rather than
            // a list.
            ClassificationsDto response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Insert classification
        /// </summary>
        /// <param name="request">Insert request</param>
        /// <returns>Operation success result.</returns>
        [HttpPost("classifications")]
        public async Task<bool> Post(
        ClassificationsPostCommand request)
        {
            // The command is bound from the request body by default; the bool result is whatever
            // the handler reports and is returned to the client as is.
            bool response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Update classifications
        /// </summary>
        /// <param name="request">Update request</param>
        /// <returns>Operation success result.</returns>
        [HttpPatch("classifications")]
        public async Task<bool> Patch(
        ClassificationsPatchCommand request)
        {
            // Both the insert and the update use the plural "classifications" route, told apart
            // only by the HTTP verb.
            bool response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Delete classification by Id and Code.
        /// </summary>
        /// <param name="request">Delete request and parameters (id and code).</param>
        /// <returns>Operation success result.</returns>
        [HttpDelete("classification")]
        public async Task<bool> Patch(
        ClassificationDeleteCommand request)
        {
            // This delete action is named Patch, but the HttpDelete attribute and the singular
            // "classification" route decide how it is reached, not the method name.
            bool response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region AdditionalFieldDefinition

        /// <summary>
        /// Get additional field definitions.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the additional field definitions.</returns>
        [HttpGet("additionalFieldDefinitions")]
        public async Task<List<AdditionalfieldDefinitionDto>> Get([FromQuery] AdditionalfieldDefinitionQuery request)
        {
            // The DTO type is spelled Additionalfield (lower-case f) here and in the next read,
            // while the field read further down uses AdditionalField; the two types come from
            // different feature namespaces.
            List<AdditionalfieldDefinitionDto>
                response = await _Mediator.Send(request);
            return response;
        }


        /// <summary>
        /// Get additional field definition values.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the additional field definition values.</returns>
        [HttpGet("additionalFieldDefinitionValues")]
        public async Task<List<AdditionalfieldDefinitionValueDto>> Get([FromQuery] AdditionalfieldDefinitionValueQuery request)
        {
            // The route is plural and binds from the query string, like the other definition
            // reads.
            List<AdditionalfieldDefinitionValueDto>
                response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region AdditionalField

        /// <summary>
        /// Get additional fields.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of additional fields.</returns>
        [HttpGet("additionalFields")]
        public async Task<List<AdditionalFieldDto>> Get([FromQuery] AdditionalFieldQuery request)
        {
            // Reads fields from the V1 AdditionalField namespace, unlike the definitions above,
            // which come from V0.
            List<AdditionalFieldDto> response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Insert additionalfield
        /// </summary>
        /// <param name="request">Insert request</param>
        /// <returns>Operation success result.</returns>
        [HttpPost("additionalFields")]
        public async Task<bool> Post(
        AdditionalFieldsPostCommand request)
        {
            // The insert returns a bool, while the update below returns a string; clients must
            // handle the two result types separately.
            bool response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Update additionalFields
        /// </summary>
        /// <param name="request">Update request</param>
        /// <returns>Operation success result.</returns>
        [HttpPatch("additionalFields")]
        public async Task<string> Patch(
        AdditionalFieldsPatchCommand request)
        {
            // The handler's string result is passed back unchanged, so its meaning is set by the
            // business layer.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Delete additional field by Id and Code.
        /// </summary>
        /// <param name="request">Delete request and parameters (id and code).</param>
        /// <returns>Operation success result.</returns>
        [HttpDelete("additionalField")]
        public async Task<bool> Patch(
        AdditionalFieldDeleteCommand request)
        {
            // This delete action is also named Patch; it is routed by HttpDelete on the singular
            // "additionalField" path.
            bool response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region Message

        /// <summary>
        /// Get messages.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the messages.</returns>
        [HttpGet("messages")]
        public async Task<List<MessageDto>> Get([FromQuery] MessagesQuery request)
        {
            // Messages come from the System business layer rather than MasterData, but they go
            // through the same mediator.
            List<MessageDto> response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region Tip

        /// <summary>
        /// Get tips.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the tips.</returns>
        [HttpGet("tips")]
        public async Task<List<TipDto>> Get([FromQuery] TipQuery request)
        {
            // TipQuery is a V0 feature; the write commands below are resolved through the same
            // imports.
            List<TipDto> response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Insert tip
        /// </summary>
        /// <param name="request">Insert Tip</param>
        /// <returns>Operation success result.</returns>
        [HttpPost("tip")]
        public async Task<string> Post(
        TipPostCommand request)
        {
            // The insert returns a string from the handler rather than a bool.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Update Tip.
        /// </summary>
        /// <param name="request">Update request</param>
        /// <returns>Operation success result.</returns>
        [HttpPatch("tip")]
        public async Task<string> Patch(
        TipPatchCommand request)
        {
            // The insert, update and delete actions share the singular "tip" route, told apart by
            // the HTTP verb.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Delete tip by Id.
        /// </summary>
        /// <param name="request">Delete request and parameter (id).</param>
        /// <returns>Operation success result.</returns>
        [HttpDelete("tip")]
        public async Task<bool> Delete(
        TipDeleteCommand request)
        {
            // The delete command is bound from the request body, so clients must send the id in
            // the body, not in the URL.
            bool response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region Note

        /// <summary>
        /// Get notes.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the notes.</returns>
        [HttpGet("notes")]
        public async Task<List<NoteDto>> Get([FromQuery] NoteQuery request)
        {
            // Notes are read on the plural route, while the writes below use the singular "note".
            List<NoteDto> response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Insert note
        /// </summary>
        /// <param name="request">Insert Note</param>
        /// <returns>Operation success result.</returns>
        [HttpPost("note")]
        public async Task<string> Post(
        NotePostCommand request)
        {
            // Whatever string the handler returns is passed back to the client unchanged.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Update Note.
        /// </summary>
        /// <param name="request">Update request</param>
        /// <returns>Operation success result.</returns>
        [HttpPatch("note")]
        public async Task<string> Patch(
        NotePatchCommand request)
        {
            // Returns the handler's string without any changes.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Delete note by Id.
        /// </summary>
        /// <param name="request">Delete request and parameter (id).</param>
        /// <returns>Operation success result.</returns>
        [HttpDelete("note")]
        public async Task<bool> Delete(
        NoteDeleteCommand request)
        {
            // The id is carried in the body-bound command; there is no route parameter.
            bool response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region Vat

        /// <summary>
        /// Get vats.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the vats.</returns>
        [HttpGet("vats")]
        public async Task<List<VatDto>> Get([FromQuery] VatQuery request)
        {
            // Read only; this controller exposes no write action for tax rates.
            List<VatDto> response = await _Mediator.Send(request);
            return response;
        }

        #endregion

        #region PaymentType

        /// <summary>
        /// Get payment types.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of the payment types.</returns>
        [HttpGet("paymentTypes")]
        public async Task<List<PaymentTypeDto>> Get([FromQuery] PaymentTypeQuery request)
        {
            // Read only, bound from the query string like the other list queries.
            List<PaymentTypeDto> response = await _Mediator.Send(request);
            return response;
        }

        #endregion
    }
}
