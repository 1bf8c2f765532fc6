namespace JalraRo.BL.Base.Constants
{
    /// <summary>
    /// Settings of the Devart Oracle provider.
    /// </summary>
    public static class DevartDataOracle
    {
        /// <summary>
        /// Licence key passed to the provider. No key is kept in the sources.
        /// </summary>
        public const string License = "";
    }
}
