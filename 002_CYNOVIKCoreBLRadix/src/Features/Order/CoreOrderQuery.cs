/*
 * Three order request types, for a single order, a list and a count, each derived from its V1
 * MasterData query without adding members. Their distinct types route them to
 * CoreOrdersQueryHandler, which adds the per-user filter.
 */
namespace CYNOVIK.Core.BL.Radix.Features.Order
{
    /// <summary>
    /// Auftragsbasisabfrage
    /// </summary>
    public class CoreOrderQuery : CYNOVIK.MasterData.BL.Features.V1.Order.OrderQuery
    {
        /// <summary>
        /// Konstruktor 
        /// </summary>
        public CoreOrderQuery()
        {
        }
    }

    /// <summary>
    /// Auftragslistenabfrage
    /// </summary>
    public class CoreOrderListQuery : CYNOVIK.MasterData.BL.Features.V1.Order.OrderListQuery
    {
        public CoreOrderListQuery()
        {
        }
    }

    /// <summary>
    /// Auftragszählenabfrage
    /// </summary>
    public class CoreOrderCountQuery : CYNOVIK.MasterData.BL.Features.V1.Order.OrderCountQuery
    {
        public CoreOrderCountQuery()
        {
        }
    }
}
