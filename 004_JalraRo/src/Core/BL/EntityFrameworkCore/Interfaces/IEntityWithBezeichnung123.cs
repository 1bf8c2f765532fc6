/*
 * Declares three settable string properties, Bezeichnung1 to Bezeichnung3, for an entity.
 */
namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface IEntityWithBezeichnung123
    {
        string Bezeichnung1 { get; set; }
        string Bezeichnung2 { get; set; }
        string Bezeichnung3 { get; set; }
    }

}
