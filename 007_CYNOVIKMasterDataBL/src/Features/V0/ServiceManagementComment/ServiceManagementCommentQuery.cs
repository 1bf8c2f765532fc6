/*
 * MediatR request whose handler answers with a list of ServiceManagementCommentDto records.
 */
using CYNOVIK.MasterData.BL.Common.Enums;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V0.ServiceManagementComment
{
    public class ServiceManagementCommentQuery : IRequest<List<ServiceManagementCommentDto>>
    {
        public string Id { get; set; }
        public List<string> Ids { get; set; }
        public string FkId { get; set; }
        /// <summary>
        /// The enum is non-nullable, so an unset query still carries the enum's default value.
        /// </summary>
        public ServicemanangementNoteType Type { get; set; }
    }
}
