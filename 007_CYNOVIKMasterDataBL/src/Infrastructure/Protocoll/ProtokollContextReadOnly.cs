/*
 * Wraps a ProtokollContext in the library's DbContextReadOnly base class, passing it through the
 * constructor.
 */
using JalraRo.Core.BL.EntityFrameworkCore;

namespace CYNOVIK.MasterData.BL.Infrastructure.Protocoll;

public class ProtokollContextReadOnly : DbContextReadOnly<ProtokollContext>
{
    public ProtokollContextReadOnly(ProtokollContext context)
        : base(context)
    {
    }
}
