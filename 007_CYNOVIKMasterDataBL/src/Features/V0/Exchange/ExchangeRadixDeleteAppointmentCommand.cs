/*
 * MediatR request naming an appointment by Outlook entry id, EWS item id and employee Outlook
 * name, answered with a bool.
 */
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.V0.Exchange;

public class ExchangeRadixDeleteAppointmentCommand: IRequest<bool>
{
    public string OutlookEntryId { get; set; }
    public string EwsItemId { get; set; }
    public string EmployeeOutlookName { get; set; }
}
