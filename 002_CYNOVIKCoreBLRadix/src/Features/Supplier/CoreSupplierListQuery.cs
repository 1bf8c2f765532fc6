/*
 * Subclasses SupplierListQuery so that CoreSuppliersQueryHandler receives it and adds the user
 * filter.
 */
using CYNOVIK.MasterData.BL.Features.V1.Supplier;
using MediatR;
using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.Core.BL.Radix.Features.Supplier
{
    public class CoreSupplierListQuery : SupplierListQuery
    {
        public CoreSupplierListQuery() { }
    }
}
