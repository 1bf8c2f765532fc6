using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V0.Contact;
using CYNOVIK.MasterData.BL.Features.V1.Contact;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers
{
    /// <summary>
    /// Contact controller.
    /// </summary>
    public class ContactsController : ControllerImBaseAuthorizedV1
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mediator">Mediator instance.</param>
        public ContactsController(IMediator mediator) : base(mediator)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Get Contacts.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of Contacts.</returns>
        [HttpGet]
        public async Task<List<ContactDto>> Get([FromQuery] ContactQuery request)
        {
            // Routed on the bare controller path; with no filters the result depends on the
            // handler's defaults.
            List<ContactDto> response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Get Contacts by Id.
        /// </summary>
        /// <param name="id">Parameter.</param>
        /// <returns>Contact.</returns>
        [HttpGet("id/{id}")]
        public async Task<ContactDto> Get([FromRoute] string id)
        {
            // Reuses the general query with only Id set, so any filtering by id happens in the
            // handler.
            List<ContactDto> response = await _Mediator.Send(new ContactQuery { Id = id });
            // FirstOrDefault returns null when no contact matches; any further matches are
            // ignored.
            return response.FirstOrDefault();
        }

        /// <summary>
        /// Get list of IdCodeDescription.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of IdCodeDescription.</returns>
        [HttpGet("list")]
        public async Task<List<MasterData.BL.Common.ValueObjects.IdCodeDescription>> GetList([FromQuery] ContactListQuery request)
        {
            // The full namespace is written out because IdCodeDescription is used here without a
            // using directive.
            List<MasterData.BL.Common.ValueObjects.IdCodeDescription> response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Get Contact count.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>Number of Contacts.</returns>
        [HttpGet("count")]
        public async Task<long> GetCount([FromQuery] ContactCountQuery request)
        {
            // Returns a long so large counts are not cut short.
            long response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Insert Contact.
        /// </summary>
        /// <param name="request">Insert request</param>
        /// <returns>Operation success result.</returns>
        [HttpPost]
        public async Task<string> Post(
        ContactPostCommand request)
        {
            // Returns the handler's string result.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Update Contact.
        /// </summary>
        /// <param name="request">Update request</param>
        /// <returns>Operation success result.</returns>
        [HttpPatch]
        public async Task<string> Patch(
        ContactPatchCommand request)
        {
            // Returns the handler's string result unchanged.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Delete Contact by Id.
        /// </summary>
        /// <param name="request">Delete request and parameter (id).</param>
        /// <returns>Operation success result.</returns>
        [HttpDelete]
        public async Task<bool> Delete(
        ContactDeleteCommand request)
        {
            // The delete command, including its id, is bound from the request body.
            bool response = await _Mediator.Send(request);
            return response;
        }

        #endregion
    }
}
