using MediatR;
using System;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    /// <summary>
    /// Вид деятельности
    /// </summary>
    public class ActivityTimePostCommand : IRequest<bool>
    {
        /// <summary>
        /// УИ Вида деятельности. External
        /// </summary>
        public string ActivityId { get; set; }

        /// <summary>
        /// УИ сотрудника
        /// </summary>
        public string EmployeeId { get; set; }

        /// <summary>
        /// УИ типа оплаты
        /// </summary>
        public string InvoicingTypeId { get; set; }

        /// <summary>
        /// За период (день)
        /// </summary>
        public DateTime? Date { get; set; }

        /// <summary>
        /// Время "От"
        /// </summary>
        public int From { get; set; }

        /// <summary>
        /// Время "До"
        /// </summary>
        public int? Until { get; set; }
    }
}
