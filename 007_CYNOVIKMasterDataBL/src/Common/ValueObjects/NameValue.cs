/*
 * Named entry with an optional value; Name is required.
 */
namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    public class NameValue
    {
        public string Name { get; set; } = null!;
        public string? Value { get; set; } = null!;
    }
}
