/*
 * Three MediatR queries share the filter fields of ProducerBaseQuery and differ only in their
 * result: full ProducerDto rows, compact IdCodeDescription entries, or a count.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.Producer
{
    public class ProducerBaseQuery
    {
        public string Id { get; set; }

        public string Code { get; set; }

        public string SearchText { get; set; }

        /// <summary>
        /// Null keeps producers whatever their state; true keeps only active ones and false only
        /// inactive ones.
        /// </summary>
        public bool? IsActive { get; set; }
    }

    public class ProducerQuery : ProducerBaseQuery, IRequest<List<ProducerDto>>
    {
    }

    public class ProducerListQuery : ProducerBaseQuery, IRequest<List<IdCodeDescription>>
    {
    }

    public class ProducerCountQuery : ProducerBaseQuery, IRequest<long>
    {
    }
}
