/*
 * Adds a CustomerId to the members inherited from ShippingAddressPostCommand. A shipping address
 * post can then name the customer it is sent for.
 */
using CYNOVIK.MasterData.BL.Common.Dtos;
using CYNOVIK.MasterData.BL.Common.Exceptions;
using CYNOVIK.MasterData.BL.Common.Filters;
using JalraRo.Core.BL.EntityFrameworkCore.Interfaces;
using CYNOVIK.MasterData.BL.Infrastructure.MasterData;
using CYNOVIK.MasterData.BL.Infrastructure.Packages;
using Ardalis.GuardClauses;
using FluentValidation;
using FluentValidation.Results;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace CYNOVIK.MasterData.BL.Features.ShippingAddress
{
    public class CustomerShippingAddressPostCommand : ShippingAddressPostCommand
    {
        public string CustomerId { get; set; }
    }
}
