using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Answer to the device: for each data type, how many blocks to send and where to begin.
/// </summary>
public class SynchronisationDto
{
    public string DeviceId { get; set; }
    public List<SynchronisationDetail> SynchronisationDetails { get; set; }
}

/// <summary>
/// One entry per data type. Going by the field comments, DataCount is the number of blocks, about
/// items divided by block size, e.g. 250 items at a block size of 100 give 3 blocks.
/// </summary>
public class SynchronisationDetail
{
    public AppSyncDataType Type { get; set; }                               // Typ der entsprechenden Daten welche auf der Mobile gespeichert werden müssen.
    public int DataCount { get; set; }                              // Angabe wie viele Daten(besser gesagt wie viele Synchronisationsblöcke) zu übertragen sind = (Artikel / BlockSize)
    public int BlockCount { get; set; }                             // Länge des zu übertragenden Datensatz-Blockes
    public int StartWithBlock { get; set; }                         // Zu übertragener Index (erste Wert im SynchronisationDto siehe DataCount = null)
    public bool FullSync { get; set; }                              // Flag damit die Mobile weiss wie mit diesem Datensatz Typ umgegangen werden soll 
}
