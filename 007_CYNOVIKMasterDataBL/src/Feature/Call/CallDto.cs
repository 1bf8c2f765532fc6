
/*
 * Holds one call record as plain settable properties with no logic or validation, pairing each
 * related entity's Id with a name field that is marked nullable.
 */
namespace CYNOVIK.MasterData.BL.Feature.Call
{
    public class CallDto
    {
        public string Id { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Seguimiento/ quien la solicito
        /// </summary>
        public string? RegisterId { get; set; }
        public string Register { get; set; }
        /// <summary>
        /// Año
        /// </summary>
        public int Year { get; set; }
        /// <summary>
        /// Numero consecutivo
        /// </summary>
        public long Number { get; set; }
        public string CompanyId { get; set; }
        public string CustomerId { get; set; }
        /// <summary>
        /// Customernumber is a numeric value kept beside CustomerId and the nullable Customer name,
        /// and nothing in this class ties the three together.
        /// </summary>
        public long Customernumber { get; set; }
        public string? Customer { get; set; }
        public string? ShippingAddressId { get; set; }
        public string? ShippingAddress { get; set; }
        public string SerialnumberId { get; set; }
        public string? Serialnumber { get; set; }
        public string Description { get; set; }
        public string CustomerDescription { get; set; }
        public string TechnicalDescription { get; set; }
        public string ContractId { get; set; }
        public string? Contract { get; set; }
        public string PriorityId { get; set; }
        public string? Priority { get; set; }
        /// <summary>
        /// As with the other pairs, StateId is declared non-nullable while its State text may be
        /// null.
        /// </summary>
        public string StateId { get; set; }
        public string? State { get; set; }
        /// <summary>
        /// The empty constructor leaves every property at its default: null for strings and zero
        /// for Year, Number and Customernumber.
        /// </summary>
        public CallDto()
        {
        }
    }
}
