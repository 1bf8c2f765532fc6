/*
 * Holds the filter fields shared by the count, list and full customer queries that derive from it,
 * so a new filter added here reaches all three.
 */
namespace CYNOVIK.MasterData.BL.Features.V1.Customer;

public class CustomerBaseQuery
{
    public string Id { get; set; }
    public List<string> Ids { get; set; }
    public long? Number { get; set; }
    public List<long> Numbers { get; set; }
    public string Email { get; set; }
    public string SearchText { get; set; }
    public double? MapLat { get; set; }
    public double? MapLong { get; set; }
    public string UserCode { get; set; }
    public string UserPropertyForFiltering { get; set; }
    public string IsoCode { get; set; }
    public string VatNumber { get; set; }
    public string TaxNumber { get; set; }
    /// <summary>
    /// Skip and Take are plain ints that read as 0 when unset, unlike the nullable filters beside
    /// them.
    /// </summary>
    public int Skip { get; set; }
    public int Take { get; set; }
    public DateTime? CreateDateFrom { get; set; }
    public DateTime? UpdateDateFrom { get; set; }
    public bool? Active { get; set; }
    public string AdditionalWhere { get; set; }
}
