namespace CYNOVIK.MasterData.BL.Common.Consts;

/// <summary>
/// Codes stored in the ERP's tables, grouped by table.
/// </summary>
public static class Enumerations
{
    /// <summary>
    /// Codes of the extra-field definitions (ZUSATZFELDERDEF).
    /// </summary>
    public static class ZusatzFelderDefType
    {
        /// <summary>
        /// Field types (FeldTyp) and owner kinds (Typ) used by every extra-field definition. The
        /// owner kinds are the keys of AdditionalfieldHelper's owner-column map, where 17 is the
        /// correspondence address.
        /// </summary>
        public enum Common
        {
            SHORTSTRING = 1,
            NUMBER = 2,
            DATE = 3,
            LOGICAL = 4,
            FK = 5,
            LARGESTRING = 6,
            ALARGESTRING = 7,
            FK_KorrAdr = 17
        }
    }
}
