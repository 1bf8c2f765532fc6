namespace CYNOVIK.System.BL.Common.Enums
{
    /// <summary>
    /// Infobox-Recht des Current-Users
    /// </summary>
    public enum InfoboxRightType
    {
        /// <summary>
        /// Keine Rechte
        /// </summary>
        None = 0,
        /// <summary>
        /// Nicht sichtbar
        /// </summary>
        NotVisible = 1,
        /// <summary>
        /// Nur Lesen
        /// </summary>
        ReadOnly = 2,
        /// <summary>
        /// Bearbeiten nur eigener Dokumente
        /// </summary>
        EditOnlyOwnDocuments = 3,
        /// <summary>
        /// Alle Rechte
        /// </summary>
        AllRights = 4
    }
}
