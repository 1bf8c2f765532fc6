/*
 * Declares a settable string FirmaID property for an entity.
 */
namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface IEntityWithFirmaID
    {
        string FirmaID { get; set; }
    }

}
