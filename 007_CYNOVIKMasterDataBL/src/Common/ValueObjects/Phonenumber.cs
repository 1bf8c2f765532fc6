/*
 * Phone number with its Phonenumbertyp kind and an optional description.
 */
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class Phonenumber
    {
        public Phonenumbertyp Type { get; set; }
        public string Number { get; set; } = null!;
        public string? Description { get; set; }
    }
}
