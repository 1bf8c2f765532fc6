/*
 * Request for activity quality control records, answered with a list of
 * SMActivityQualityControlDto. It carries a single activity id, a list of activity ids and a
 * serial number id as its inputs.
 */
using CYNOVIK.MasterData.BL.Infrastructure.Servicemanagement;
using Ardalis.GuardClauses;
using MediatR;
using Microsoft.Extensions.Options;
using CYNOVIK.RxPlusService.BL.Config;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityQualityControlQuery : IRequest<List<SMActivityQualityControlDto>>
    {
        public string ActivityId { get; set; }
        public List<string> ActivityIds { get; set; }
        public string SerialnumberId { get; set; }
    }
}
