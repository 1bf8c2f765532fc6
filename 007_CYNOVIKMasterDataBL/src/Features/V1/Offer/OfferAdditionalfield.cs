namespace CYNOVIK.MasterData.BL.Features.V1.Offer
{
    /// <summary>
    /// One custom field value; DefinitionCode selects the field definition and Value is always sent
    /// as text, whatever the field type.
    /// </summary>
    public class OfferAdditionalfield
    {
        /// <summary>
        /// Šifra definicije korisnički definiranog polja
        /// </summary>
        public string DefinitionCode { get; set; }
        /// <summary>
        /// Vrijednost
        /// </summary>
        public string Value { get; set; }
    }
}
