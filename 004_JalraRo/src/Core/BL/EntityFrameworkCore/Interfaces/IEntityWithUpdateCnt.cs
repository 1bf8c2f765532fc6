/*
 * Declares a settable nullable long UpdateCnt property for an entity.
 */
namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface IEntityWithUpdateCnt
    {
        long? UpdateCnt { get; set; }
    }
}
