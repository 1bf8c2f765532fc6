namespace CYNOVIK.System.BL.Common.Enums
{
    /// <summary>
    /// Auswahl wohin die Datei gespeichert wird.
    /// Wenn Default gewählt wird wird aus SETN SERVER EXTERNALFILEPROVIDER geholt
    /// </summary>
    public enum InfoboxSaveIntoType
    {
        /// <summary>
        /// Default aus SERVER EXTERNALFILEPROVIDER holen
        /// </summary>
        Default = 0,
        /// <summary>
        /// In die DB
        /// </summary>
        Database = 1,
        /// <summary>
        /// Extern
        /// </summary>
        Extern = 2
    }
}
