/*
 * Declares a request type that inherits every member of PriceListQuery and adds nothing.
 */
using CYNOVIK.MasterData.BL.Features.V0.Price;
using MediatR;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.Core.BL.Radix.Features.Price
{
    public class CorePriceListQuery : PriceListQuery
    {
        public CorePriceListQuery() { }
    }
}
