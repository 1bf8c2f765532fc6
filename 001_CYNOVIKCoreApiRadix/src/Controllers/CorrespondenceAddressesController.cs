using CYNOVIK.Core.Api.Radix.Common.Controllers;
using CYNOVIK.MasterData.BL.Features.V0.Contact;
using CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;
using MediatR;
using Microsoft.AspNetCore.Mvc;

namespace CYNOVIK.Core.Api.Radix.Controllers
{
    /// <summary>
    /// Correspondence address controller.
    /// </summary>
    public class CorrespondenceAddressesController : ControllerImBaseAuthorizedV1
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="mediator">Mediator instance.</param>
        public CorrespondenceAddressesController(IMediator mediator) : base(mediator)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Get Correspondence addresss.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of Correspondence addresss.</returns>
        [HttpGet]
        public async Task<List<CorrespondenceAddressDto>> Get([FromQuery] CorrespondenceAddressQuery request)
        {
            // Routed on the bare controller path and filtered from the query string.
            List<CorrespondenceAddressDto>
                response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Get Correspondence addresss by Id.
        /// </summary>
        /// <param name="id">Parameter.</param>
        /// <returns>Correspondence address.</returns>
        [HttpGet("id/{id}")]
        public async Task<CorrespondenceAddressDto> Get([FromRoute] string id)
        {
            // Reuses the list query with only Id set and takes the first match.
            List<CorrespondenceAddressDto>
                response = await _Mediator.Send(new CorrespondenceAddressQuery { Id = id });
            // Returns null when no address has that id.
            return response.FirstOrDefault();
        }

        /// <summary>
        /// Get list of IdCodeDescription.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>List of IdCodeDescription.</returns>
        [HttpGet("list")]
        public async Task
            <List<MasterData.BL.Common.ValueObjects.IdCodeDescription>>
            GetList([FromQuery] CorrespondenceAddressListQuery request)
        {
            // The namespace is written out in full because there is no using directive for
            // IdCodeDescription.
            List<MasterData.BL.Common.ValueObjects.IdCodeDescription> response = await _Mediator.Send(request);

            return response;
        }

        /// <summary>
        /// Get Correspondence address count.
        /// </summary>
        /// <param name="request">Parameters.</param>
        /// <returns>Number of Correspondence addresss.</returns>
        [HttpGet("count")]
        public async Task<long> GetCount([FromQuery] CorrespondenceAddressCountQuery request)
        {
            // The count is returned as a long.
            long response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Insert Correspondence address.
        /// </summary>
        /// <param name="request">Insert request</param>
        /// <returns>Operation success result.</returns>
        [HttpPost]
        public async Task<string> Post(
        CorrespondenceAddressPostCommand request)
        {
            // Returns the handler's string result.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Update Correspondence address.
        /// </summary>
        /// <param name="request">Update request</param>
        /// <returns>Operation success result.</returns>
        [HttpPatch]
        public async Task<string> Patch(
        CorrespondenceAddressPatchCommand request)
        {
            // The handler's string result is passed back unchanged.
            string response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Delete Correspondence address by Id.
        /// </summary>
        /// <param name="request">Delete request and parameter (id).</param>
        /// <returns>Operation success result.</returns>
        [HttpDelete]
        public async Task<bool> Delete(
        CorrespondenceAddressDeleteCommand request)
        {
            // The id travels in the body-bound command.
            bool response = await _Mediator.Send(request);
            return response;
        }

        /// <summary>
        /// Get Contacts by Correspondence Address Id.
        /// </summary>
        /// <param name="id">Parameter.</param>
        /// <returns>Contact.</returns>
        [HttpGet("id/{id}/contacts")]
        public async Task<List<ContactDto>> GetContacts([FromRoute] string id)
        {
            // Contacts are looked up through the contact query filtered by
            // CorrespondenceAddressId; an address with no contacts gives whatever the handler
            // returns for no match.
            List<ContactDto> response = await _Mediator.Send(new ContactQuery { CorrespondenceAddressId = id });
            return response;
        }

        #endregion
    }
}
