using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Common.Helpers;

/// <summary>
/// Input for building the synchronisation to a mobile device: who asks, which data types to send,
/// and the id filters that limit each type.
/// </summary>
public class SynchronisationParameter
{
    public string CompanyId { get; set; }                       // User.ClaimValueFirma
    public string UserId { get; set; }                          // User.Id
    public string DeviceId { get; set; }                        // User.ClaimValueGeraet
    public List<AppSyncDataType> Types { get; set; }              // Klär ab welche Artikel auf der Mobile gespeichert werden müssen.
    /// <summary>
    /// When true, the device is to remove all stored data before loading again.
    /// </summary>
    public bool Reset { get; set; }                             // Flag zum setzen wenn alle Artikel entfernt werden müssen
    public List<string> TicketIds { get; set; }                 // Filter zum einlesen von Tickets
    public List<string> ClassificationDefinitionIds { get; set; }   // Filter zum einlesen von Classification-definitions
    public List<string> AdditionalfieldDefinitionIds { get; set; }  // Filter zum einlesen von Additionalfield-definitions
    public List<string> InvoiceTypeIds { get; set; }            // Filter zum einlesen von Rechnungsarten
    public string EmployeeTimeTypeIdTravelTime { get; set; }    // Filter zum einlesen von EmployeeTimes
    public List<string> ActivitiesIds { get; set; }             // Filter zum einlesen von Activities
    public List<string> ActivitiesIdsForQualityControls { get; set; }   // Filter zum einlesen von Activities für Qualitätsprüfung
}
