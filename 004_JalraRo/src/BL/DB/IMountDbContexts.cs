using System.Threading.Tasks;

namespace JalraRo.BL.DB
{
    /// <summary>
    /// Warms up contexts at startup.
    /// </summary>
    public interface IMountDbContexts
    {
        Task Execute();
    }
}
