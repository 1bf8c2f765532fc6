namespace JalraRo.BL.DB
{
    /// <summary>
    /// Database initialisation run once at startup (see DatabaseSetup.InitDatabase).
    /// </summary>
    public interface IDatabaseSetup
    {
        void Init();
    }
}
