using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Activity
{
    /// <summary>
    /// Changes an existing activity, identified by Id. The result tells whether the change
    /// succeeded.
    /// </summary>
    public class ActivityPatchCommand : IRequest<bool>
    {
        #region Properties

        /// <summary>
        /// Die Id der zu bearbeitenden Activity
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Historystatus Id
        /// </summary>
        public string StateId { get; set; }

        /// <summary>
        /// Mitarbeiter Id, der die Historytätigkeit ausgeführt hat.
        /// </summary>
        public string EmployeeId { get; set; }

        /// <summary>
        /// Id des Faktur-Status, der bei der Fakturaerstellung verrechnet wird.
        /// </summary>
        public string InvoiceTypeId { get; set; }

        /// <summary>
        /// Historytätigkeit Id
        /// </summary>
        public string ActivityTypeId { get; set; }

        /// <summary>
        /// Beschreibung, die der Kunde lesen darf.
        /// </summary>
        public string CustomerDescription { get; set; }

        /// <summary>
        /// Technische Beschreibung, die der Kunde nicht lesen darf.
        /// </summary>
        public string TechnicalDescription { get; set; }

        /// <summary>
        /// Weitere Aktion. Ist das nicht ausreichend, sollte ein Ticket angelegt werden.
        /// </summary>
        public string NextActivityDescription { get; set; }

        /// <summary>
        /// Upgedatet
        /// </summary>
        public bool? UnitUp { get; set; }

        /// <summary>
        /// Upgedatet am
        /// </summary>
        public DateTime? UnitUpDateTime { get; set; }

        #endregion Properties
    }
}
