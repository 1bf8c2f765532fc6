namespace CYNOVIK.MasterData.BL.Features.V1.Employee.Time
{
    using MediatR;

    /// <summary>
    /// Time planning delete
    /// </summary>
    public class PlanningTimeDeleteCommand : IRequest<bool>
    {
        /// <summary>
        /// Identifier of the slot to remove; the request answers with a bool.
        /// </summary>
        public string Id { get; set; }
    }
}
