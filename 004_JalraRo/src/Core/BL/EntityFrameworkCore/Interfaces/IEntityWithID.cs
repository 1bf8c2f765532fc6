/*
 * Declares a settable string ID property for an entity.
 */
namespace JalraRo.Core.BL.EntityFrameworkCore.Interfaces
{
    public interface IEntityWithID
    {
        string ID { get; set; }
    }

}
