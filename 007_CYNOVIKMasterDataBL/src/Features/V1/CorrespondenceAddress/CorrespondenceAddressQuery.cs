/*
 * Defines shared filter fields and three MediatR requests that inherit them and differ only in
 * result type: full address DTOs, IdCodeDescription entries, or a count.
 */
using CYNOVIK.MasterData.BL.Common.ValueObjects;
using MediatR;
using System;
using System.Collections.Generic;

namespace CYNOVIK.MasterData.BL.Features.V1.CorrespondenceAddress;

public class CorrespondenceAddressBaseQuery
{
    public string Id { get; set; }
    public List<string> Ids { get; set; }
    public string SearchText { get; set; }
    public string Email { get; set; }
    /// <summary>
    /// Both date filters are nullable and can be left null, unlike a default DateTime value.
    /// </summary>
    public DateTime? CreateDateFrom { get; set; }
    public DateTime? UpdateDateFrom { get; set; }
}

public class CorrespondenceAddressQuery : CorrespondenceAddressBaseQuery, IRequest<List<CorrespondenceAddressDto>>
{

}

public class CorrespondenceAddressListQuery : CorrespondenceAddressBaseQuery, IRequest<List<IdCodeDescription>>
{

}

public class CorrespondenceAddressCountQuery : CorrespondenceAddressBaseQuery, IRequest<long>
{

}
