namespace CYNOVIK.System.BL.Common.Dtos
{
    /// <summary>
    /// Für den InfoboxIdServices falls das nur die ID benötigt wird aus performance gründen 
    /// </summary>
    public class InfoboxfileIdsDto
    {
        /// <summary>
        /// Id aus der Infobox
        /// </summary>
        public string Id { get; set; }
    }
}
